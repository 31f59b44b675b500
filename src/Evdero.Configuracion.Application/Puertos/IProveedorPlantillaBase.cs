namespace Evdero.Configuracion.Application.Puertos;

/// <summary>
/// Entrega el contenido firmado de la plantilla base de un país.
/// </summary>
public interface IProveedorPlantillaBase
{
    /// <summary>Retorna los bytes del archivo de plantilla firmada, o <c>null</c> si no hay una para ese país.</summary>
    byte[]? ObtenerArchivo(string codigoPais);
}
