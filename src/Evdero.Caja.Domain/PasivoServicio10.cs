using Evdero.SharedKernel;

namespace Evdero.Caja.Domain;

/// <summary>
/// Pasivo del 10% por liquidar, ligado a un turno de caja y a una cuenta.
/// Nace pendiente, con su fecha de devengo y su fecha límite de
/// liquidación; luego se liquida o se anula.
/// </summary>
public sealed class PasivoServicio10 : EntidadBase
{
    public Ulid TenantId { get; private set; }
    public Ulid SucursalId { get; private set; }
    public Ulid TurnoCajaId { get; private set; }
    public Ulid CuentaId { get; private set; }
    public BolsaServicio10 Bolsa { get; private set; }
    public Dinero Monto { get; private set; }
    public DateTimeOffset FechaDevengo { get; private set; }
    public DateTimeOffset FechaLimiteLiquidacion { get; private set; }
    public EstadoPasivo10 Estado { get; private set; }
    public DateTimeOffset? FechaLiquidacion { get; private set; }
    public Ulid? LiquidadoPorUsuarioId { get; private set; }

    private PasivoServicio10(
        Ulid tenantId, Ulid sucursalId, Ulid turnoCajaId, Ulid cuentaId,
        BolsaServicio10 bolsa, Dinero monto,
        DateTimeOffset fechaDevengo, DateTimeOffset fechaLimiteLiquidacion)
    {
        TenantId = tenantId;
        SucursalId = sucursalId;
        TurnoCajaId = turnoCajaId;
        CuentaId = cuentaId;
        Bolsa = bolsa;
        Monto = monto;
        FechaDevengo = fechaDevengo;
        FechaLimiteLiquidacion = fechaLimiteLiquidacion;
        // Every liability starts Pendiente, whatever the caller passes.
        Estado = EstadoPasivo10.Pendiente;
    }

    private PasivoServicio10() { }

    public static Result<PasivoServicio10> Crear(
        Ulid tenantId, Ulid sucursalId, Ulid turnoCajaId, Ulid cuentaId,
        BolsaServicio10 bolsa, Dinero monto,
        DateTimeOffset fechaDevengo, DateTimeOffset fechaLimiteLiquidacion)
    {
        // A zero amount is rejected, so a caller must not create a liability for an empty bag. The
        // two dates are not compared.
        if (monto.Monto <= 0)
            return Result.Fallido<PasivoServicio10>(
                "CAJA.PASIVO_INVALIDO", "El pasivo del 10% debe ser mayor que cero.");

        return Result.Exitoso(new PasivoServicio10(
            tenantId, sucursalId, turnoCajaId, cuentaId, bolsa,
            monto, fechaDevengo, fechaLimiteLiquidacion));
    }

    /// <summary>
    /// Liquida el pasivo. La regla de negocio vive en el agregado: solo
    /// un pasivo pendiente puede liquidarse.
    /// </summary>
    public Result Liquidar(Ulid usuarioId, DateTimeOffset ahora)
    {
        // A second call fails, as does settling an annulled liability; the settlement date and
        // user are written once.
        if (Estado != EstadoPasivo10.Pendiente)
            return Result.Fallido(
                "CAJA.PASIVO_NO_PENDIENTE", "Solo un pasivo pendiente puede liquidarse.");

        Estado = EstadoPasivo10.Liquidado;
        FechaLiquidacion = ahora;
        LiquidadoPorUsuarioId = usuarioId;
        return Result.Exitoso();
    }

    /// <summary>
    /// Sets Anulado from any state. FechaLiquidacion and LiquidadoPorUsuarioId keep whatever they
    /// held.
    /// </summary>
    public void Anular() => Estado = EstadoPasivo10.Anulado;
}
