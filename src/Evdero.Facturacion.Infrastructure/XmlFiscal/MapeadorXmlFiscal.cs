using Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;
using System;
using System.Reflection;
using System.Xml.Serialization;
using Evdero.Facturacion.Domain;
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal;

/// <summary>
/// Convierte tipos del dominio de facturación electrónica al grafo de objetos generado desde
/// los XSD de Hacienda. Este mapeador es puro: construye los objetos del DOM sin serializar
/// ni firmar.
/// </summary>
public static partial class MapeadorXmlFiscal
{
    // Código fiscal del medio de pago "Otros".
    internal const string CodigoFiscalMedioPagoOtros = "99";

    // Código fiscal del descuento "Otros".
    internal const string CodigoFiscalDescuentoOtros = "99";

    /// <summary>
    /// Scans the enum fields on every call. The comparison is exact and case-sensitive, so "1" does
    /// not match "01".
    /// </summary>
    private static TEnum ParseXmlEnum<TEnum>(string codigoFiscal) where TEnum : struct, Enum
    {
        // Cada miembro del enum puede cargar un XmlEnumAttribute con el valor real del catálogo del XSD;
        // el identificador C# puede ser un alias (p. ej. Item01). Sin XmlEnumAttribute se usa el nombre
        // del miembro.
        foreach (FieldInfo campo in typeof(TEnum).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            string nombreEnXml = campo.GetCustomAttribute<XmlEnumAttribute>()?.Name ?? campo.Name;
            if (nombreEnXml == codigoFiscal)
                return (TEnum)campo.GetValue(null)!;
        }

        // An unknown code throws instead of falling back to a default member, so a catalog
        // mismatch surfaces at mapping time.
        throw new InvalidOperationException($"No se encontró un miembro de {typeof(TEnum).Name} para el código fiscal '{codigoFiscal}'.");
    }

    /// <summary>
    /// Maps an invoice to the generated FacturaElectronica graph. Any other document type throws
    /// NotSupportedException.
    /// </summary>
    public static FacturaElectronica MapearFactura(ComprobanteElectronico comprobante, string cedulaProveedorSistemas, string? numeroRegistroLey8707 = null, string? descripcionMedioPagoOtros = null)
    {
        if (comprobante.TipoComprobante != TipoDocumentoFiscal.Factura)
            throw new NotSupportedException($"MapearFactura solo acepta TipoComprobante.Factura, recibió {comprobante.TipoComprobante}.");

        // CodigoActividadReceptor stays null unless the receptor's code trims to exactly 6
        // characters. Receptor stays null when the voucher has none.
        FacturaElectronica documento = new ()
        {
            Clave = comprobante.ClaveNumerica.Valor,
            ProveedorSistemas = cedulaProveedorSistemas,
            CodigoActividadEmisor = comprobante.Emisor.CodigoActividadEconomica,
            CodigoActividadReceptor = ActividadReceptorParaElXml(comprobante.Receptor),
            NumeroConsecutivo = comprobante.NumeroConsecutivo.Valor,
            FechaEmision = comprobante.CreadoEn.LocalDateTime,
            Emisor = MapearEmisor<EmisorType, IdentificacionType, IdentificacionTypeTipo, UbicacionType>(comprobante.Emisor),
            Receptor = comprobante.Receptor is null
                ? null
                : MapearReceptor<ReceptorType, IdentificacionType, IdentificacionTypeTipo, UbicacionType>(comprobante.Receptor),
            CondicionVenta = FacturaElectronicaCondicionVenta.Item01,
            ResumenFactura = MapearResumenFactura<FacturaElectronicaResumenFactura, CodigoMonedaType, CodigoMonedaTypeCodigoMoneda>(comprobante.Resumen, comprobante.TipoCambio)
        };

        // El Registro Ley 8707 solo se incluye cuando algún detalle es bebida alcohólica.
        if (!string.IsNullOrWhiteSpace(numeroRegistroLey8707) && CalculadoraTotalesFiscales.ContieneLineaDeAlcohol(comprobante.Lineas))
            documento.Emisor.Registrofiscal8707 = numeroRegistroLey8707;

        foreach (LineaComprobante linea in comprobante.Lineas)
            documento.DetalleServicio.Add(MapearLineaFactura(linea));

        foreach (DesgloseImpuesto desglose in CalculadoraTotalesFiscales.CalcularDesgloseImpuesto(comprobante.Lineas))
            documento.ResumenFactura.TotalDesgloseImpuesto.Add(
                MapearDesgloseImpuesto<FacturaElectronicaResumenFacturaTotalDesgloseImpuesto, CodigoImpuestoType, CodigoTarifaIvaType>(desglose));

        foreach (MedioPagoComprobante medioPago in comprobante.MediosPago)
            documento.ResumenFactura.MedioPago.Add(
                MapearMedioPago<FacturaElectronicaResumenFacturaMedioPago, FacturaElectronicaResumenFacturaMedioPagoTipoMedioPago>(
                    medioPago,
                    descripcionMedioPagoOtros));

        // Null when the service amount is zero or less. In that case neither the charge nor
        // TotalOtrosCargos is emitted.
        OtrosCargosType? cargoImpuestoServicio10 = MapearOtrosCargosServicio10<OtrosCargosType, OtrosCargosTypeTipoDocumentoOc>(comprobante.Resumen.MontoServicio10);
        if (cargoImpuestoServicio10 is not null)
        {
            documento.OtrosCargos.Add(cargoImpuestoServicio10);
            documento.ResumenFactura.TotalOtrosCargos = comprobante.Resumen.MontoServicio10;
            documento.ResumenFactura.TotalOtrosCargosSpecified = true;
        }

        return documento;
    }

    // Métodos genéricos: cada familia de documento tiene sus propios tipos generados con la misma
    // forma estructural, así que se crea el objeto por el tipo genérico y se le asignan los campos
    // vía dynamic.
    private static TEmisor MapearEmisor<TEmisor, TIdentificacion, TIdentificacionTipo, TUbicacion>(Emisor emisor)
        where TEmisor : new()
        where TIdentificacion : new()
        where TIdentificacionTipo : struct, Enum
        where TUbicacion : new()
    {
        // Written through dynamic: each target type must have these members, and that is checked
        // only at run time.
        dynamic emisorXml = new TEmisor();
        emisorXml.Nombre = emisor.NombreLegal;
        emisorXml.Identificacion = MapearIdentificacion<TIdentificacion, TIdentificacionTipo>(emisor.Identificacion);
        emisorXml.NombreComercial = emisor.NombreComercial;
        emisorXml.Ubicacion = MapearUbicacion<TUbicacion>(emisor.Ubicacion);
        // Exactly one email entry is added, taken from the domain emisor.
        emisorXml.CorreoElectronico.Add(emisor.CorreoElectronico);
        // Telefono is always left null, so no phone element is written.
        emisorXml.Telefono = null;

        return (TEmisor)emisorXml;
    }

    private static TIdentificacion MapearIdentificacion<TIdentificacion, TTipo>(IdentificacionTributaria identificacion)
        where TIdentificacion : new()
        where TTipo : struct, Enum
    {
        dynamic identificacionXml = new TIdentificacion();
        identificacionXml.Tipo = ParseXmlEnum<TTipo>(identificacion.Tipo.ACodigoFiscal());
        identificacionXml.Numero = identificacion.Numero;
        return (TIdentificacion)identificacionXml;
    }

    /// <summary>
    /// Turns blank or whitespace-only text into null and otherwise trims both ends; for example, "
    /// Centro " becomes "Centro".
    /// </summary>
    private static string? Recortado(string? texto)
        => string.IsNullOrWhiteSpace(texto) ? null : texto.Trim();

    private static string? ActividadReceptorParaElXml(Receptor? receptor)
    {
        // The code is trimmed before the length check, so " 123456 " passes as "123456". A missing
        // receptor or code gives null.
        string? codigoActividad = receptor?.CodigoActividadEconomica?.Trim();
        return (codigoActividad is { Length: 6 }) ? codigoActividad : null; // el XSD exige 6 dígitos exactos.
    }

    private static TUbicacion MapearUbicacion<TUbicacion>(UbicacionFiscal ubicacion)
        where TUbicacion : new()
    {
        dynamic ubicacionXml = new TUbicacion();
        // The byte casts assume each province, canton and district code fits in 0–255.
        ubicacionXml.Provincia = (byte)ubicacion.Provincia;
        ubicacionXml.Canton = (byte)ubicacion.Canton;
        ubicacionXml.Distrito = (byte)ubicacion.Distrito;

        // Barrio y OtrasSenas solo se usan con al menos 5 caracteres reales.
        ubicacionXml.Barrio = Recortado(ubicacion.Barrio) is { Length: >= 5 } barrio ? barrio : null;
        // OtrasSenas is never null. It takes its own trimmed text if that has 5 or more
        // characters, else Barrio under the same rule, else the fixed text. For example,
        // OtrasSenas "N/A" with Barrio "Centro Sur" yields "Centro Sur".
        ubicacionXml.OtrasSenas = Recortado(ubicacion.OtrasSenas) is { Length: >= 5 } senas ? senas : Recortado(ubicacion.Barrio) is { Length: >= 5 } barrioPeru ? barrioPeru : "Sin señas adicionales registradas";
        return (TUbicacion)ubicacionXml;
    }
}
