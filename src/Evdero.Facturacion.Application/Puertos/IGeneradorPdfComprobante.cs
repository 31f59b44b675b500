using Evdero.Facturacion.Application.Features.VerHistorialFacturas;

namespace Evdero.Facturacion.Application.Puertos;

/// <summary>Genera la representación gráfica (PDF) de un comprobante.</summary>
public interface IGeneradorPdfComprobante
{
    byte[] Generar(DatosPdfComprobante datos);
}

/// <summary>El detalle del comprobante, el logo del negocio y el texto de autorización legal.</summary>
public sealed record DatosPdfComprobante(DetalleComprobanteDto Detalle, byte[]? Logo, string? TextoAutorizacionLegal);
