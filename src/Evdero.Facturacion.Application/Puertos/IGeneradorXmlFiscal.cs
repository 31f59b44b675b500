using Evdero.Facturacion.Domain;
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Application.Puertos;

/// <summary>Genera el XML sin firmar (v4.4 de Hacienda) de un comprobante.</summary>
public interface IGeneradorXmlFiscal
{
    Result<byte[]> Generar(ComprobanteElectronico comprobante, string cedulaProveedorSistemas, string? numeroRegistroLey8707 = null, string? descripcionMedioPagoOtros = null);
}
