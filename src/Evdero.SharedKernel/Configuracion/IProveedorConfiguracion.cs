/*
 * Two lookups scoped by a ContextoConfiguracion: typed option sections, and named credentials
 * fetched asynchronously.
 */
namespace Evdero.SharedKernel.Configuracion;

public interface IProveedorConfiguracion
{
    T Obtener<T>(ContextoConfiguracion contexto) where T : class, new();
}

public interface IProveedorCredenciales
{
    Task<string> ObtenerAsync(ContextoConfiguracion contexto, string clave, CancellationToken ct);
}
