namespace Evdero.Facturacion.Domain;

/// <summary>
/// Cómo está conectada la impresora al equipo: 0 = sin configurar, 1 = USB, 2 = red,
/// 3 = impresora de Windows.
/// </summary>
public enum TipoConexionImpresora
{
    /// <summary>
    /// Zero means unconfigured, which is what a default value gives.
    /// </summary>
    SinConfigurar = 0,
    Usb = 1,
    Red = 2,
    ImpresoraWindows = 3
}
