namespace Evdero.Facturacion.Domain;

/// <summary>
/// Datos fijos de Evdero como <c>proveedor del sistema</c>.
/// </summary>
public static class ProveedorSistemas
{
    /// <summary>
    /// Cédula del proveedor del sistema que se informa en los comprobantes.
    /// </summary>
    public const string Cedula = "109990999";
}
