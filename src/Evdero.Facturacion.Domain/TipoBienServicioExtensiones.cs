/*
 * Classifies a CABYS code as Mercancia when it starts with 0 through 4.
 */
namespace Evdero.Facturacion.Domain;

public static class TipoBienServicioExtensiones
{
    /// <summary>
    /// Any other first character, or an empty string, yields Servicio.
    /// </summary>
    public static TipoBienServicio DesdeCabys(string codigoCabys)
        => codigoCabys.Length > 0 && codigoCabys[0] is >= '0' and <= '4'
            ? TipoBienServicio.Mercancia
            : TipoBienServicio.Servicio;
}
