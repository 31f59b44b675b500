using Evdero.SharedKernel.Configuracion;

namespace Evdero.Adaptadores;

/// <summary>
/// Opciones de cada modulo con sus valores por defecto (los iniciales de sus propiedades <c>[OpcionConfiguracion]</c>)
/// mientras el modulo Configuracion no forma parte del programa; su <c>ProveedorConfiguracion</c> lo reemplaza.
/// </summary>
public sealed class ProveedorConfiguracionPorDefecto : IProveedorConfiguracion
{
    public T Obtener<T>(ContextoConfiguracion contexto) where T : class, new() => new();
}
