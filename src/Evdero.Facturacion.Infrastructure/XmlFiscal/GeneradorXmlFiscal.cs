/*
 * Turns a ComprobanteElectronico into XML bytes. It first checks that any "Otros" payment has a
 * description; otherwise it returns a failed Result. It then picks the serializer and mapper for
 * the document type and serializes into memory. Finally it reloads that XML to pad Canton and
 * Distrito values to two digits before returning the bytes. An unsupported document type throws
 * instead of returning a failure.
 */
using System.Xml.Serialization;
using Evdero.Facturacion.Application.Puertos;
using Evdero.SharedKernel;
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;
using Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete;
using Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;
using Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaDebito;
using System.Xml.Linq;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal;

public sealed class GeneradorXmlFiscal : IGeneradorXmlFiscal
{
    /// <summary>
    /// <para>
    /// Si el comprobante usa el medio de pago "Otros" (<c>medioPago</c> es <c>99</c>)
    /// el caller DEBE pasar <paramref name="descripcionMedioPagoOtros"/>.
    /// </para>
    /// <para>
    /// Este parámetro es opcional pero, si falta y el pago es de tipo "Otros",
    /// el método falla con un error accionable en vez de generar el XML.
    /// </para>
    /// </summary>
    public Result<byte[]> Generar(ComprobanteElectronico comprobante, string cedulaProveedorSistemas, string? numeroRegistroLey8707 = null, string? descripcionMedioPagoOtros = null)
    {
        // One payment with code "99" is enough to require the description, and a whitespace-only
        // description counts as missing. The check runs before any mapping or serialization, so
        // nothing is built when it fails.
        if (comprobante.MediosPago.Any(m => m.Medio.ACodigoFiscal() == "99") &&
            string.IsNullOrWhiteSpace(descripcionMedioPagoOtros))
        {
            return Result.Fallido<byte[]>(
                "FACTURACION.DESCRIPCION_MEDIO_PAGO_OTROS_NO_CONFIGURADA",
                "Este comprobante usa el medio de pago \"Otros\", que exige describirlo ante Hacienda. Configure la descripción en Facturación → Facturación Electrónica.");
        }

        // Every case below serializes into this one stream, and the padding step reads back its
        // full contents.
        using var ms = new MemoryStream();
        
        // We serialize conditionally.
        switch (comprobante.TipoComprobante)
        {
            // All four cases follow the same pattern: a serializer for the generated type, fed by
            // the matching MapearX call with the same four arguments.
            case TipoDocumentoFiscal.Factura:
                var serializerFactura = new XmlSerializer(typeof(FacturaElectronica));
                serializerFactura.Serialize(ms, MapeadorXmlFiscal.MapearFactura(comprobante, cedulaProveedorSistemas, numeroRegistroLey8707, descripcionMedioPagoOtros));
                break;
                
            case TipoDocumentoFiscal.Tiquete:
                var serializerTiquete = new XmlSerializer(typeof(TiqueteElectronico));
                serializerTiquete.Serialize(ms, MapeadorXmlFiscal.MapearTiquete(comprobante, cedulaProveedorSistemas, numeroRegistroLey8707, descripcionMedioPagoOtros));
                break;

            case TipoDocumentoFiscal.NotaCredito:
                var serializerNotaCredito = new XmlSerializer(typeof(NotaCreditoElectronica));
                serializerNotaCredito.Serialize(ms, MapeadorXmlFiscal.MapearNotaCredito(comprobante, cedulaProveedorSistemas, numeroRegistroLey8707, descripcionMedioPagoOtros));
                break;

            case TipoDocumentoFiscal.NotaDebito:
                var serializerNotaDebito = new XmlSerializer(typeof(NotaDebitoElectronica));
                serializerNotaDebito.Serialize(ms, MapeadorXmlFiscal.MapearNotaDebito(comprobante, cedulaProveedorSistemas, numeroRegistroLey8707, descripcionMedioPagoOtros));
                break;

            default:
                // This throws rather than returning Result.Fallido, so callers see an exception
                // for other document types.
                throw new NotSupportedException($"IGeneradorXmlFiscal no soporta {comprobante.TipoComprobante} - solo Factura, Tiquete y notas.");
        }

        return Result.Exitoso(RellenarCerosCantonYDistrito(ms.ToArray()));
    }

    /// <summary>
    /// Parses the whole document and rewrites it, so the output bytes come from XDocument.Save, not
    /// from the XmlSerializer.
    /// </summary>
    private static byte[] RellenarCerosCantonYDistrito(byte[] xml)
    {
        var doc = XDocument.Load(new MemoryStream(xml));
        foreach (var element in doc.Descendants())
        {
            var name = element.Name.LocalName;
            // Elements match by local name only, whatever their namespace. Only values that parse
            // as a byte (0–255) change: "7" becomes "07", "007" becomes "07", "12" stays "12".
            // Values such as "305" or "abc" are left as they are.
            if ((name == "Canton" || name == "Distrito") && byte.TryParse(element.Value, out var valor))
            {
                element.Value = valor.ToString("D2", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        using var output = new MemoryStream();
        doc.Save(output);
        return output.ToArray();
    }
}
