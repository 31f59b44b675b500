/*
 * Turns a charged account into an electronic receipt. Handle resolves the session and checks
 * whether the account already has a receipt. If it does, that receipt is returned, and it is
 * signed first if it is still Generado. Otherwise Handle requires the caja to be a registered
 * terminal, builds emitter, receptor, lines and payments from configuration and the command, and
 * validates a draft that carries an all-zero consecutive. Only then does it reserve the real
 * consecutive, create, save and sign. The static helpers map command data into domain values and
 * compose the consecutive from the terminal's codes.
 */
using System.Security.Cryptography;
using Evdero.Facturacion.Application.Configuracion;
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Facturacion.Application.Features.EmitirComprobante;

/// <summary>
/// La cuenta cobrada como comprobante: un Tiquete, o una Factura cuando la cuenta tiene cliente (receptor). Se
/// numera en la terminal de la sesión, se firma y queda listo para enviar. Emitir dos veces la misma cuenta
/// devuelve el mismo comprobante.
/// </summary>
public sealed record EmitirComprobanteCommand(
    Ulid CuentaId,
    IReadOnlyList<LineaEmision> Lineas,
    IReadOnlyList<PagoEmision> Pagos,
    decimal MontoServicio10 = 0m,
    bool EsServicioAlRestaurante = false,
    ReceptorEmision? Receptor = null);

/// <summary>Una línea de la cuenta, en colones.</summary>
public sealed record LineaEmision(
    string CodigoCabys,
    string Detalle,
    decimal Cantidad,
    decimal PrecioUnitario,
    CodigoTarifaIva CodigoTarifaIva = CodigoTarifaIva.TarifaGeneral,
    string UnidadMedida = "Unid",
    decimal MontoDescuento = 0m,
    string? NaturalezaDescuento = null,
    decimal MontoServicio10 = 0m,
    IReadOnlyList<ImpuestoAdicionalEmision>? ImpuestosAdicionales = null);

/// <summary>Un impuesto adicional de una línea (además del IVA), en colones.</summary>
public sealed record ImpuestoAdicionalEmision(CodigoImpuestoAdicional Codigo, decimal Monto);

/// <summary>Un pago de la cuenta, en colones.</summary>
public sealed record PagoEmision(MedioPagoFacturacion Medio, decimal Monto);

/// <summary>El cliente de la cuenta.</summary>
public sealed record ReceptorEmision(
    string NombreLegal,
    TipoIdentificacionFiscal TipoIdentificacion,
    string NumeroIdentificacion,
    string? CorreoElectronico = null,
    string? Telefono = null,
    string? CodigoActividadEconomica = null,
    UbicacionFiscal? Ubicacion = null);

public sealed record ComprobanteEmitidoDto(Ulid Id, TipoDocumentoFiscal TipoComprobante, string ClaveNumerica, string NumeroConsecutivo, EstadoComprobante Estado, decimal TotalComprobante);

public sealed class EmitirComprobanteHandler(
    IComprobanteElectronicoRepository comprobantes,
    IPuntoEmisionFiscalRepository puntos,
    IProveedorConfiguracion configuracion,
    FirmaComprobante firma,
    IContextoSesion sesion,
    TimeProvider reloj)
{
    public async Task<Result<ComprobanteEmitidoDto>> Handle(EmitirComprobanteCommand command, CancellationToken ct)
    {
        var s = SesionFiscal.Desde(sesion);
        if (s.EsFallido)
            return Result.Fallido<ComprobanteEmitidoDto>(s.Error!);
        var (tenant, sucursal, caja) = s.Valor;

        // Emitting the same CuentaId again loads the stored receipt instead of creating a new one.
        // The command's lines and payments are then ignored, and the null-forgiving operator
        // assumes the id still resolves.
        if (await comprobantes.ObtenerIdPorCuentaAsync(tenant, command.CuentaId, ct) is { } existente)
            return await FirmarYDevolverAsync((await comprobantes.ObtenerPorIdAsync(tenant, existente, ct))!, ct);

        // The != true comparison also treats a missing point (null) as an unregistered terminal.
        if ((await puntos.ObtenerPorSucursalAsync(tenant, sucursal, ct))?.Terminales.Any(t => t.TerminalId == caja) != true)
            return Result.Fallido<ComprobanteEmitidoDto>(TerminalNoRegistrada.Codigo, TerminalNoRegistrada.Mensaje);

        var cfg = configuracion.Obtener<ConfiguracionFiscal>(new ContextoConfiguracion(tenant, sucursal));
        var receptor = command.Receptor is { } r
            ? new Receptor(r.NombreLegal, new IdentificacionTributaria(r.TipoIdentificacion, r.NumeroIdentificacion), r.Ubicacion,
                r.CorreoElectronico, r.Telefono, r.CodigoActividadEconomica)
            : null;
        // The type follows only from the receptor: with a receptor the receipt is a Factura,
        // without one a Tiquete.
        var tipo = receptor is null ? TipoDocumentoFiscal.Tiquete : TipoDocumentoFiscal.Factura;
        var lineas = command.Lineas.Select(DatosDe).ToList();
        var pagos = command.Pagos.Select(p => new DatosMedioPagoComprobante(p.Medio, Dinero.Crc(p.Monto))).ToList();

        // The date comes from the TimeProvider's local time, so it depends on the server's time
        // zone. For example, 23:30 local time gives that day even if UTC is already on the next
        // day.
        var fecha = DateOnly.FromDateTime(reloj.GetLocalNow().DateTime);
        var emisor = EmisorDe(cfg);
        // The local function captures the values built above. Each call draws a new
        // CodigoSeguridad, so the draft and the final receipt do not share a security code. For a
        // Tiquete, the receptor is passed as null!.
        Result<ComprobanteElectronico> Crear(NumeroConsecutivo numero) => tipo == TipoDocumentoFiscal.Factura
            ? ComprobanteElectronico.CrearFactura(tenant, sucursal, command.CuentaId, numero, fecha, SituacionClave.Normal,
                CodigoSeguridad(), cfg.NumeroIdentificacionEmisor, emisor, receptor!, lineas, null, pagos, command.MontoServicio10, command.EsServicioAlRestaurante)
            : ComprobanteElectronico.CrearTiquete(tenant, sucursal, command.CuentaId, numero, fecha, SituacionClave.Normal,
                CodigoSeguridad(), cfg.NumeroIdentificacionEmisor, emisor, null!, lineas, null, pagos, command.MontoServicio10, command.EsServicioAlRestaurante);

        // Se valida antes de reservar el consecutivo, para no dejar huecos en la numeración.
        var borrador = Crear(NumeroConsecutivoProvisional);
        if (borrador.EsFallido)
            return Result.Fallido<ComprobanteEmitidoDto>(borrador.Error!);
        // ReservarNumeroAsync reloads the point and terminal instead of reusing the check above.
        var numero = await ReservarNumeroAsync(puntos, tenant, sucursal, caja, tipo, ct);
        if (numero.EsFallido)
            return Result.Fallido<ComprobanteEmitidoDto>(numero.Error!);
        var creado = Crear(numero.Valor);
        if (creado.EsFallido)
            return Result.Fallido<ComprobanteEmitidoDto>(creado.Error!);

        // The receipt is saved before signing. If signing then fails, it stays stored as Generado,
        // and a retry with the same CuentaId signs it through the path at the top of Handle.
        await comprobantes.AgregarAsync(creado.Valor, ct);
        await comprobantes.GuardarCambiosAsync(ct);
        return await FirmarYDevolverAsync(creado.Valor, ct);
    }

    private async Task<Result<ComprobanteEmitidoDto>> FirmarYDevolverAsync(ComprobanteElectronico comprobante, CancellationToken ct)
    {
        // Receipts past Generado are returned without signing again, which keeps repeated emission
        // from producing a second signature.
        if (comprobante.Estado == EstadoComprobante.Generado)
        {
            var firmado = await firma.FirmarAsync(comprobante, ct);
            if (firmado.EsFallido)
                return Result.Fallido<ComprobanteEmitidoDto>(firmado.Error!);
        }

        return Result.Exitoso(Dto(comprobante));
    }

    /// <summary>
    /// Every amount becomes colones through Dinero.Crc, and null additional taxes become an empty
    /// list.
    /// </summary>
    internal static DatosLineaComprobante DatosDe(LineaEmision l) => new(l.CodigoCabys, l.Detalle, l.Cantidad, l.UnidadMedida,
        Dinero.Crc(l.PrecioUnitario), Dinero.Crc(l.MontoDescuento), l.NaturalezaDescuento, l.CodigoTarifaIva,
        [.. (l.ImpuestosAdicionales ?? []).Select(i => (i.Codigo, Dinero.Crc(i.Monto)))], Dinero.Crc(l.MontoServicio10));

    internal static readonly ErrorDominio TerminalNoRegistrada =
        new("FACTURACION.TERMINAL_NO_REGISTRADA", "Esta caja no está registrada como terminal fiscal.");

    /// <summary>
    /// Twenty zeros, used only for the validation draft and never saved.
    /// </summary>
    internal static readonly NumeroConsecutivo NumeroConsecutivoProvisional = new(new string('0', 20));

    internal static ComprobanteEmitidoDto Dto(ComprobanteElectronico c) =>
        new(c.Id, c.TipoComprobante, c.ClaveNumerica.Valor, c.NumeroConsecutivo.Valor, c.Estado, c.Resumen.TotalComprobante);

    /// <summary>Reserva el siguiente consecutivo de la terminal (la caja de la sesión) para el tipo de documento.</summary>
    internal static async Task<Result<NumeroConsecutivo>> ReservarNumeroAsync(
        IPuntoEmisionFiscalRepository puntos, Ulid tenant, Ulid sucursal, Ulid caja, TipoDocumentoFiscal tipo, CancellationToken ct)
    {
        var punto = await puntos.ObtenerPorSucursalAsync(tenant, sucursal, ct);
        var terminal = punto?.Terminales.FirstOrDefault(t => t.TerminalId == caja);
        if (punto is null || terminal is null)
            return Result.Fallido<NumeroConsecutivo>(TerminalNoRegistrada);

        // The counter is requested by the terminal's own Id, not the caja id, and by document
        // type.
        var consecutivo = await puntos.ObtenerSiguienteConsecutivoAsync(terminal.Id, tipo, ct);
        // The number is built from the branch code, terminal code, type and counter.
        // NumeroConsecutivo.Crear can still reject the combination.
        return NumeroConsecutivo.Crear(punto.CodigoSucursal, terminal.CodigoTerminal, tipo, consecutivo);
    }

    /// <summary>
    /// A blank commercial name, blank other address details and a blank phone become null. The
    /// legal name, e-mail and activity code are passed as they are, even when empty.
    /// </summary>
    internal static Emisor EmisorDe(ConfiguracionFiscal cfg) => new(
        cfg.NombreLegalEmisor,
        string.IsNullOrWhiteSpace(cfg.NombreComercialEmisor) ? null : cfg.NombreComercialEmisor,
        cfg.IdentificacionEmisor,
        new UbicacionFiscal(cfg.ProvinciaEmisor, cfg.CantonEmisor, cfg.DistritoEmisor, null,
            string.IsNullOrWhiteSpace(cfg.OtrasSenasEmisor) ? null : cfg.OtrasSenasEmisor),
        cfg.CorreoEmisor,
        string.IsNullOrWhiteSpace(cfg.TelefonoEmisor) ? null : cfg.TelefonoEmisor,
        cfg.CodigoActividadEmisor);

    /// <summary>
    /// Draws a uniform value from 0 to 99,999,999 (the upper bound is exclusive) with a
    /// cryptographic generator and pads it to eight digits: 42 becomes "00000042".
    /// </summary>
    internal static string CodigoSeguridad() => RandomNumberGenerator.GetInt32(0, 100_000_000).ToString("D8", System.Globalization.CultureInfo.InvariantCulture);
}
