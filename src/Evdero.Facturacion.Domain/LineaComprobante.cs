/*
 * Builds and validates one detail line of an electronic document. Crear runs the basic field
 * checks, then the quantity and discount rules. It passes the numbers to
 * CalculadoraTotalesFiscales.CalcularLinea, wraps each computed figure in Dinero using the unit
 * price's currency, and then attaches the additional taxes. Every failure returns a Result with a
 * code instead of throwing. The owning document id is not set on creation; AsignarComprobante
 * fills it in afterwards.
 */
using System.Text.RegularExpressions;
using Evdero.SharedKernel;
using ByteAether.Ulid;

namespace Evdero.Facturacion.Domain;

public sealed partial class LineaComprobante : EntidadBase
{
    /// <summary>
    /// Stays at the default Ulid until AsignarComprobante runs, since Crear never sets it.
    /// </summary>
    public Ulid ComprobanteElectronicoId { get; private set; }
    public int NumeroLinea { get; private set; }
    public string CodigoCabys { get; private set; } = null!;
    public string Detalle { get; private set; } = null!;
    public decimal Cantidad { get; private set; }
    public string UnidadMedida { get; private set; } = null!;
    public Dinero PrecioUnitario { get; private set; }
    public Dinero MontoTotal { get; private set; }
    public Dinero MontoDescuento { get; private set; }
    public string? NaturalezaDescuento { get; private set; }
    public Dinero SubTotal { get; private set; }
    public CodigoTarifaIva CodigoTarifaIva { get; private set; }
    public decimal TasaIva { get; private set; }
    public Dinero MontoImpuestoIva { get; private set; }
    public Dinero MontoTotalLinea { get; private set; }

    private readonly List<ImpuestoAdicionalLinea> _impuestosAdicionales = [];
    /// <summary>
    /// Callers get a read-only wrapper, so in this class taxes are added only by Crear.
    /// </summary>
    public IReadOnlyCollection<ImpuestoAdicionalLinea> ImpuestosAdicionales => _impuestosAdicionales.AsReadOnly();

    /// <summary>
    /// Taken as given from the caller, or zero in the unit price's currency when omitted; it is not
    /// passed to the fiscal calculation.
    /// </summary>
    public Dinero MontoServicio10 { get; private set; }

    // El TipoBienServicio lo determina el código CABYS automáticamente.
    public TipoBienServicio TipoBienServicio => TipoBienServicioExtensiones.DesdeCabys(CodigoCabys);

    private LineaComprobante(
        int numeroLinea,
        string codigoCabys,
        string detalle,
        decimal cantidad,
        string unidadMedida,
        Dinero precioUnitario,
        Dinero montoTotal,
        Dinero montoDescuento,
        string? naturalezaDescuento,
        Dinero subTotal,
        CodigoTarifaIva codigoTarifaIva,
        decimal tasaIva,
        Dinero montoImpuestoIva,
        Dinero montoTotalLinea,
        Dinero montoServicio10)
    {
        NumeroLinea = numeroLinea;
        CodigoCabys = codigoCabys;
        Detalle = detalle;
        Cantidad = cantidad;
        UnidadMedida = unidadMedida;
        PrecioUnitario = precioUnitario;
        MontoTotal = montoTotal;
        MontoDescuento = montoDescuento;
        NaturalezaDescuento = naturalezaDescuento;
        SubTotal = subTotal;
        CodigoTarifaIva = codigoTarifaIva;
        TasaIva = tasaIva;
        MontoImpuestoIva = montoImpuestoIva;
        MontoTotalLinea = montoTotalLinea;
        MontoServicio10 = montoServicio10;
    }

    private LineaComprobante() { }

    /// <summary>Validación del objeto <c>LineaDetalle</c> del XML del MH: CABYS exactamente 13 dígitos, detalle no vacío, unidad de medida no vacía, precio no negativo.</summary>
    public static Result ValidarCamposBasicos(string codigoCabys, string detalle, string unidadMedida, decimal precioUnitario)
    {
        // The whitespace test runs first, so a null code never reaches Regex.IsMatch, which throws
        // on null.
        if (string.IsNullOrWhiteSpace(codigoCabys) || !FormatoCabys().IsMatch(codigoCabys))
        {
            return Result.Fallido("FACTURACION.CABYS_INVALIDO", "El código CABYS debe tener exactamente 13 dígitos.");
        }

        if (string.IsNullOrWhiteSpace(detalle))
        {
            return Result.Fallido("FACTURACION.DETALLE_VACIO", "El detalle de la línea no puede estar vacío.");
        }

        if (string.IsNullOrWhiteSpace(unidadMedida))
        {
            return Result.Fallido("FACTURACION.UNIDAD_MEDIDA_VACIA", "La unidad de medida no puede estar vacía.");
        }

        // Zero is accepted, so a free line passes this check.
        if (precioUnitario < 0)
        {
            return Result.Fallido("FACTURACION.PRECIO_NEGATIVO", "El precio unitario no puede ser negativo.");
        }

        return Result.Exitoso();
    }

    /// <summary>
    /// Checks run in a fixed order and the first failure is returned. A line with both a zero line
    /// number and a bad CABYS therefore reports only the line-number error.
    /// </summary>
    internal static Result<LineaComprobante> Crear(
        int numeroLinea,
        string codigoCabys,
        string detalle,
        decimal cantidad,
        string unidadMedida,
        Dinero precioUnitario,
        Dinero montoDescuento,
        string? naturalezaDescuento,
        CodigoTarifaIva codigoTarifaIva,
        IReadOnlyList<(CodigoImpuestoAdicional Codigo, Dinero Monto)> impuestosAdicionales,
        Dinero? montoServicio10 = null)
    {
        if (numeroLinea <= 0)
        {
            return Result.Fallido<LineaComprobante>("FACTURACION.NUMERO_LINEA_INVALIDO", "El número de línea debe ser mayor que cero.");
        }

        // The error object from the basic check is passed through unchanged, so it keeps its
        // original code.
        var validacionBasica = ValidarCamposBasicos(codigoCabys, detalle, unidadMedida, precioUnitario.Monto);
        if (validacionBasica.EsFallido)
        {
            return Result.Fallido<LineaComprobante>(validacionBasica.Error!);
        }

        if (cantidad <= 0)
        {
            return Result.Fallido<LineaComprobante>("FACTURACION.CANTIDAD_INVALIDA", "La cantidad debe ser mayor que cero.");
        }

        if (montoDescuento.Monto < 0)
        {
            return Result.Fallido<LineaComprobante>("FACTURACION.DESCUENTO_NEGATIVO", "El monto de descuento no puede ser negativo.");
        }

        if (montoDescuento.Monto > 0 && string.IsNullOrWhiteSpace(naturalezaDescuento))
        {
            return Result.Fallido<LineaComprobante>("FACTURACION.NATURALEZA_DESCUENTO_REQUERIDA", "Un descuento requiere indicar su naturaleza (motivo).");
        }

        // The null-forgiving operator holds because the previous check already rejected an empty
        // reason for any positive discount. Length is measured after trimming: "  Promo " counts 5
        // and passes, while "2x1" counts 3 and fails. With a zero discount the reason is not
        // checked at all.
        if (montoDescuento.Monto > 0 && (naturalezaDescuento!.Trim().Length < 5 || naturalezaDescuento.Trim().Length > 80))
        {
            return Result.Fallido<LineaComprobante>("FACTURACION.NATURALEZA_DESCUENTO_LARGO_INVALIDO", "La naturaleza del descuento debe tener entre 5 y 80 caracteres.");
        }

        var moneda = precioUnitario.Moneda;
        // The rate comes from the tariff code rather than from the caller, and it is also stored
        // on the line.
        var tasa = codigoTarifaIva.TasaCanonica();
        // An empty list sums to zero, and the calculation receives only this total rather than the
        // individual taxes.
        var totalImpuestosAdicionales = impuestosAdicionales.Sum(i => i.Monto.Monto);

        var totales = CalculadoraTotalesFiscales.CalcularLinea(new LineaParaCalculoFiscal(
            Cantidad: cantidad,
            PrecioUnitario: precioUnitario.Monto,
            MontoDescuento: montoDescuento.Monto,
            TasaIva: tasa,
            TotalImpuestosAdicionales: totalImpuestosAdicionales));

        // A discount larger than the gross amount is detected from the calculator's result rather
        // than compared up front, so this relies on SubTotal coming back negative.
        if (totales.SubTotal < 0)
        {
            return Result.Fallido<LineaComprobante>("FACTURACION.DESCUENTO_MAYOR_AL_TOTAL", "El descuento no puede ser mayor que el monto total de la línea.");
        }

        // Text fields are stored trimmed, and every computed amount takes the unit price's
        // currency.
        var linea = new LineaComprobante(
            numeroLinea,
            codigoCabys,
            detalle.Trim(),
            cantidad,
            unidadMedida.Trim(),
            precioUnitario,
            new Dinero(totales.MontoTotal, moneda),
            montoDescuento,
            naturalezaDescuento?.Trim(),
            new Dinero(totales.SubTotal, moneda),
            codigoTarifaIva,
            tasa,
            new Dinero(totales.MontoImpuestoIva, moneda),
            new Dinero(totales.MontoTotalLinea, moneda),
            montoServicio10 ?? new Dinero(0m, moneda));

        // The taxes are added after construction because the list is private and the constructor
        // takes none; they keep the input order.
        foreach (var (codigo, monto) in impuestosAdicionales)
        {
            linea._impuestosAdicionales.Add(new ImpuestoAdicionalLinea(codigo, monto));
        }

        return Result.Exitoso(linea);
    }

    internal void AsignarComprobante(Ulid comprobanteElectronicoId) => ComprobanteElectronicoId = comprobanteElectronicoId;

    /// <summary>
    /// The pattern is anchored at both ends, so "1234567890123" matches while 12 or 14 digits, or
    /// any letters, are rejected.
    /// </summary>
    [GeneratedRegex(@"^\d{13}$")]
    private static partial Regex FormatoCabys();
}
