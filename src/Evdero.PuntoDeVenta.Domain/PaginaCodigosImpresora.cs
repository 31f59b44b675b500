using System.Text;

namespace Evdero.PuntoDeVenta.Domain;

/// <summary>
/// Página de códigos de la impresora térmica: el número que se fija con <c>ESC t n</c> y la codificación
/// con que se escribe el texto. La predeterminada es PC850 (Multilingüe), que trae las tildes, la ñ y ¢.
/// </summary>
public sealed record PaginaCodigosImpresora(byte Numero, Encoding Codificacion)
{
    public static PaginaCodigosImpresora Predeterminada { get; } = new(2, Pc850());

    private static Encoding Pc850()
    {
        // On .NET Core, code page 850 is only available after this provider is registered; without
        // it, GetEncoding(850) throws.
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        return Encoding.GetEncoding(850);
    }
}
