using Evdero.SharedKernel;

namespace Evdero.Caja.Domain;

/// <summary>
/// Movimiento manual de efectivo del turno. Exige motivo y usuario
/// identificado; si <see cref="UsuarioAutorizaId"/> viene presente hay
/// doble control, si no, el movimiento lo hizo el usuario solo.
/// </summary>
public sealed class MovimientoCaja : EntidadBase
{
    public Ulid TenantId { get; private set; }
    public Ulid SucursalId { get; private set; }
    public Ulid TurnoCajaId { get; private set; }
    public TipoMovimientoCaja Tipo { get; private set; }
    public Dinero Monto { get; private set; }
    public string? Motivo { get; private set; }
    public Ulid UsuarioId { get; private set; }
    public Ulid? UsuarioAutorizaId { get; private set; }

    /// <summary>
    /// Ruta del comprobante de gasto asociado al movimiento, si lo hay.
    /// </summary>
    public string? ComprobanteGastoPath { get; private set; }

    public DateTimeOffset Fecha { get; private set; }

    /// <summary>
    /// true cuando el movimiento es una entrada de efectivo.
    /// </summary>
    public bool EsEntrada => Tipo == TipoMovimientoCaja.Entrada;

    private MovimientoCaja(
        Ulid tenantId, Ulid sucursalId, Ulid turnoCajaId,
        TipoMovimientoCaja tipo, Dinero monto, string? motivo,
        Ulid usuarioId, Ulid? usuarioAutorizaId, string? comprobanteGastoPath, DateTimeOffset fecha)
    {
        TenantId = tenantId;
        SucursalId = sucursalId;
        TurnoCajaId = turnoCajaId;
        Tipo = tipo;
        Monto = monto;
        Motivo = motivo;
        UsuarioId = usuarioId;
        UsuarioAutorizaId = usuarioAutorizaId;
        ComprobanteGastoPath = comprobanteGastoPath;
        Fecha = fecha;
    }

    private MovimientoCaja() { Motivo = null; }

    public static Result<MovimientoCaja> Crear(
        Ulid tenantId,
        Ulid sucursalId,
        Ulid turnoCajaId,
        TipoMovimientoCaja tipo,
        Dinero monto,
        string? motivo,
        Ulid usuarioId,
        Ulid? usuarioAutorizaId,
        string? comprobanteGastoPath,
        DateTimeOffset fecha)
    {
        // The amount must be strictly positive; direction comes from Tipo, never from the sign.
        // The currency is not checked here.
        if (monto.Monto <= 0)
            return Result.Fallido<MovimientoCaja>(
                "CAJA.MONTO_INVALIDO",
                "El monto del movimiento debe ser mayor que cero.");

        // A motive made only of whitespace is rejected; a valid one is stored trimmed.
        if (string.IsNullOrWhiteSpace(motivo))
            return Result.Fallido<MovimientoCaja>(
                "CAJA.MOTIVO_OBLIGATORIO",
                "Todo movimiento de efectivo exige un motivo.");

        // UsuarioAutorizaId is stored as given; no threshold is applied here.
        return Result.Exitoso(new MovimientoCaja(
            tenantId, sucursalId, turnoCajaId, tipo,
            monto, motivo.Trim(), usuarioId, usuarioAutorizaId, comprobanteGastoPath, fecha));
    }
}
