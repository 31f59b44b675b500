using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Domain;

/// <summary>
/// Un cobro registrado sobre la cuenta. Guarda tanto el monto en
/// moneda original como su equivalente en moneda principal.
/// </summary>
public sealed class Pago : EntidadBase
{
    public Ulid TenantId { get; private set; }
    public Ulid SucursalId { get; private set; }
    public Ulid CuentaId { get; private set; }

    /// <summary>El turno de caja abierto al registrarse el cobro.</summary>
    public Ulid TurnoCajaId { get; private set; }

    public MedioPago MedioPago { get; private set; }

    /// <summary>Monto cobrado en <see cref="Dinero.Moneda"/> original.</summary>
    public Dinero Monto { get; private set; }

    /// <summary>
    /// Lo mismo que <see cref="Monto"/>, convertido a la moneda principal de la
    /// empresa.
    /// </summary>
    public Dinero MontoEquivalente { get; private set; }

    /// <summary>
    /// Referencia opcional del cobro (p. ej. los últimos dígitos de la tarjeta o
    /// el código de autorización).
    /// </summary>
    public string? Referencia { get; private set; }

    public Ulid RegistradoPorUsuarioId { get; private set; }

    /// <summary>Fecha del cobro.</summary>
    public DateTimeOffset Fecha { get; private set; }

    public EstadoPago Estado { get; private set; }

    private Pago(
        Ulid tenantId,
        Ulid sucursalId,
        Ulid cuentaId,
        Ulid turnoCajaId,
        MedioPago medioPago,
        Dinero monto,
        Dinero montoEquivalente,
        string? referencia,
        Ulid registradoPorUsuarioId,
        DateTimeOffset fecha)
    {
        TenantId = tenantId;
        SucursalId = sucursalId;
        CuentaId = cuentaId;
        // Kept with the payment so Caja can collect the active payments of one shift.
        TurnoCajaId = turnoCajaId;
        MedioPago = medioPago;
        Monto = monto;
        MontoEquivalente = montoEquivalente;
        Referencia = referencia;
        RegistradoPorUsuarioId = registradoPorUsuarioId;
        Fecha = fecha;
        // Every new payment starts Activo, and only Anular moves it to Anulado.
        Estado = EstadoPago.Activo;
    }

    // EF Core.
    private Pago()
    {
    }

    /// <summary>
    /// Both amounts must be strictly positive. They share the error code POS.PAGO_INVALIDO, and
    /// only the message tells which one failed. Their currencies are not compared here.
    /// </summary>
    public static Result<Pago> Crear(
        Ulid tenantId,
        Ulid sucursalId,
        Ulid cuentaId,
        Ulid turnoCajaId,
        MedioPago medioPago,
        Dinero monto,
        Dinero montoEquivalente,
        string? referencia,
        Ulid registradoPorUsuarioId,
        DateTimeOffset fecha)
    {
        if (monto.Monto <= 0m)
            return Result.Fallido<Pago>("POS.PAGO_INVALIDO", "El monto del pago debe ser mayor que cero.");

        if (montoEquivalente.Monto <= 0m)
            return Result.Fallido<Pago>("POS.PAGO_INVALIDO", "El monto equivalente del pago debe ser mayor que cero.");

        return Result.Exitoso(new Pago(tenantId, sucursalId, cuentaId, turnoCajaId, medioPago, monto, montoEquivalente, referencia, registradoPorUsuarioId, fecha));
    }

    /// <summary>Anula el cobro.</summary>
    public void Anular() => Estado = EstadoPago.Anulado;
}
