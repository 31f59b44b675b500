/*
 * Issues a credit or debit note against an existing document of the session's tenant. It checks
 * the session and the note type, then loads the original and rejects it if it is Generado or
 * RechazadoPorHacienda. It builds the reference and the lines: the caller's lines, or a copy of
 * the original's. It then builds a draft with a provisional number so a credit note can be checked
 * against the original's remaining balance. Only after that is a real consecutive number reserved
 * and the note rebuilt, stored, saved and signed. Line conversion, the security code, numbering
 * and the output DTO come from helpers on EmitirComprobanteHandler.
 */
using Evdero.Facturacion.Application.Features.EmitirComprobante;
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Facturacion.Application.Features.EmitirNota;

/// <summary>
/// Una nota de crédito o de débito sobre un comprobante emitido. Sin líneas, la nota repite las del comprobante
/// (lo anula o lo cobra de nuevo). Una nota de crédito no puede pasar de lo que queda del comprobante después de
/// las notas anteriores.
/// </summary>
public sealed record EmitirNotaCommand(
    Ulid ComprobanteId,
    TipoDocumentoFiscal TipoNota,
    CodigoReferencia Codigo,
    string Razon,
    IReadOnlyList<LineaEmision>? Lineas = null);

public sealed class EmitirNotaHandler(
    IComprobanteElectronicoRepository comprobantes,
    IPuntoEmisionFiscalRepository puntos,
    FirmaComprobante firma,
    IContextoSesion sesion,
    TimeProvider reloj)
{
    public async Task<Result<ComprobanteEmitidoDto>> Handle(EmitirNotaCommand command, CancellationToken ct)
    {
        // The session must carry tenant, branch and till, because the till and branch are needed
        // later to reserve the consecutive number; any missing one ends here with its own error.
        var s = SesionFiscal.Desde(sesion);
        if (s.EsFallido)
            return Result.Fallido<ComprobanteEmitidoDto>(s.Error!);
        var (tenant, sucursal, caja) = s.Valor;
        if (command.TipoNota is not (TipoDocumentoFiscal.NotaCredito or TipoDocumentoFiscal.NotaDebito))
            return Result.Fallido<ComprobanteEmitidoDto>("FACTURACION.TIPO_NOTA_INVALIDO", "Solo se emiten notas de crédito o de débito.");

        var original = await comprobantes.ObtenerPorIdAsync(tenant, command.ComprobanteId, ct);
        if (original is null)
            return Result.Fallido<ComprobanteEmitidoDto>("FACTURACION.COMPROBANTE_NO_ENCONTRADO", "El comprobante no existe.");
        // Any state other than these two is accepted as a document that can be corrected.
        if (original.Estado is EstadoComprobante.Generado or EstadoComprobante.RechazadoPorHacienda)
            return Result.Fallido<ComprobanteEmitidoDto>("FACTURACION.COMPROBANTE_NO_EMITIDO", "Solo se corrige un comprobante firmado y no rechazado.");

        // The reference points at the original through its numeric key and creation time, with the
        // reference document type derived from the original's type; the caller supplies only the
        // code and reason.
        var referencia = new InformacionReferencia(TipoDocumentoReferenciaExtensiones.DesdeTipoComprobante(original.TipoComprobante),
            null, original.ClaveNumerica.Valor, original.CreadoEn, command.Codigo, null, command.Razon);
        // With no lines in the command, the original's lines are copied in NumeroLinea order,
        // including extra taxes and service charge, so the note repeats the whole document.
        var lineas = command.Lineas?.Select(EmitirComprobanteHandler.DatosDe).ToList()
            ?? [.. original.Lineas.OrderBy(l => l.NumeroLinea).Select(l => new DatosLineaComprobante(l.CodigoCabys, l.Detalle, l.Cantidad,
                l.UnidadMedida, l.PrecioUnitario, l.MontoDescuento, l.NaturalezaDescuento, l.CodigoTarifaIva,
                [.. l.ImpuestosAdicionales.Select(i => (i.Codigo, i.Monto))], l.MontoServicio10))];
        // The service charge follows the same choice as the lines: the original's summary amount
        // when copying, otherwise the sum of the given lines.
        var servicio = command.Lineas is null ? original.Resumen.MontoServicio10 : command.Lineas.Sum(l => l.MontoServicio10);
        var fecha = DateOnly.FromDateTime(reloj.GetLocalNow().DateTime);

        // The local function captures every input, so the draft and the final note are built
        // identically except for the consecutive number passed in.
        Result<ComprobanteElectronico> Crear(NumeroConsecutivo numero) => command.TipoNota == TipoDocumentoFiscal.NotaCredito
            ? ComprobanteElectronico.CrearNotaCredito(tenant, sucursal, null, numero, fecha, SituacionClave.Normal, EmitirComprobanteHandler.CodigoSeguridad(),
                original.Emisor.Identificacion.Numero, original.Emisor, original.Receptor!, referencia, lineas, null, null, servicio)
            : ComprobanteElectronico.CrearNotaDebito(tenant, sucursal, null, numero, fecha, SituacionClave.Normal, EmitirComprobanteHandler.CodigoSeguridad(),
                original.Emisor.Identificacion.Numero, original.Emisor, original.Receptor!, referencia, lineas, null, null, servicio);

        // El tope se mide antes de reservar el consecutivo, para no dejar huecos en la numeración.
        var borrador = Crear(EmitirComprobanteHandler.NumeroConsecutivoProvisional);
        // Domain validation failures surface here, before anything is reserved or stored.
        if (borrador.EsFallido)
            return Result.Fallido<ComprobanteEmitidoDto>(borrador.Error!);
        if (command.TipoNota == TipoDocumentoFiscal.NotaCredito)
        {
            var ajustes = await comprobantes.ObtenerAjustesAsync(tenant, original.ClaveNumerica.Valor, ct);
            // Remaining balance is the original total plus debit notes minus earlier credit notes;
            // for example 100,000 + 20,000 − 50,000 = 70,000, so a 70,000 credit note passes and a
            // 70,000.01 one is rejected.
            var saldo = original.Resumen.TotalComprobante + ajustes.TotalNotasDebito - ajustes.TotalNotasCredito;
            if (borrador.Valor.Resumen.TotalComprobante > saldo)
                return Result.Fallido<ComprobanteEmitidoDto>("FACTURACION.NOTA_EXCEDE_SALDO",
                    $"La nota de crédito ({borrador.Valor.Resumen.TotalComprobante:N2}) pasa de lo que queda del comprobante ({saldo:N2}).");
        }

        // Reserved only after every check has passed, matching the comment above about gaps in
        // numbering.
        var numero = await EmitirComprobanteHandler.ReservarNumeroAsync(puntos, tenant, sucursal, caja, command.TipoNota, ct);
        if (numero.EsFallido)
            return Result.Fallido<ComprobanteEmitidoDto>(numero.Error!);
        // Rebuilt with the real number; a failure here returns after the number has already been
        // reserved.
        var nota = Crear(numero.Valor);
        if (nota.EsFallido)
            return Result.Fallido<ComprobanteEmitidoDto>(nota.Error!);

        // The note is added and saved before signing, so if signing fails the error is returned
        // while the note stays stored.
        await comprobantes.AgregarAsync(nota.Valor, ct);
        await comprobantes.GuardarCambiosAsync(ct);
        var firmada = await firma.FirmarAsync(nota.Valor, ct);
        return firmada.EsFallido
            ? Result.Fallido<ComprobanteEmitidoDto>(firmada.Error!)
            : Result.Exitoso(EmitirComprobanteHandler.Dto(nota.Valor));
    }
}
