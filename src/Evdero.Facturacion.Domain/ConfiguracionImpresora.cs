namespace Evdero.Facturacion.Domain;

/// <summary>Impresora de tiquetes de una terminal fiscal.</summary>
public sealed record ConfiguracionImpresora(
    TipoConexionImpresora TipoConexion,
    string? PuertoUsb,
    string? DireccionIp,
    int PuertoRed,
    int ColumnasPapel,
    bool AbrirCajonAlCobrarEfectivo,
    string? NombreImpresoraWindows);
