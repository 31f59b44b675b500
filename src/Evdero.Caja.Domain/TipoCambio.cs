/*
 * Stores one dated USD to CRC buy/sell rate together with its source. Crear rejects a rate of zero
 * or below and a blank source, and trims the source before storing it.
 */
using Evdero.SharedKernel;
namespace Evdero.Caja.Domain;
/// <summary>
/// Registro de tipo de cambio (referencia interna USD→CRC) con trazabilidad de fuente.
/// </summary>
public sealed class TipoCambio : EntidadBase
{
    public DateTimeOffset Fecha { get; private set; }
    public decimal Compra { get; private set; }
    public decimal Venta { get; private set; }
    public string? Fuente { get; private set; }

    private TipoCambio(DateTimeOffset fecha, decimal compra, decimal venta, string fuente)
    {
        Fecha = fecha;
        Compra = compra;
        Venta = venta;
        Fuente = fuente;
    }

    private TipoCambio() { }

    public static Result<TipoCambio> Crear(DateTimeOffset fecha, decimal compra, decimal venta, string fuente)
    {
        if (compra <= 0 || venta <= 0)
            return Result.Fallido<TipoCambio>("CAJA.TIPO_CAMBIO_INVALIDO",
                "El tipo de cambio debe ser mayor que cero.");
        if (string.IsNullOrWhiteSpace(fuente))
            return Result.Fallido<TipoCambio>("CAJA.FUENTE_VACIA",
                "La fuente del tipo de cambio no puede estar vacía.");
        // Only the source is trimmed; the date and both rates are stored as given.
        return Result.Exitoso(new TipoCambio(fecha, compra, venta, fuente.Trim()));
    }
}
