/*
 * Records an incoming SINPE transfer and tracks how much of it is still free to apply to sales.
 * Crear checks the amount, phone and provider reference, trims the text fields, and starts the
 * entity as Pendiente with MontoDisponible equal to Monto. AsignarMonto then takes portions off
 * MontoDisponible, one call per payment, and moves Estado to ParcialmenteAsignado or Asignado.
 * Monto itself never changes after creation.
 */
using ByteAether.Ulid;
using Evdero.SharedKernel;
namespace Evdero.Caja.Domain;
public sealed class SinpeEntrante : EntidadBase
{
    public Ulid TenantId { get; private set; }
    public Ulid SucursalId { get; private set; }
    public Dinero Monto { get; private set; }
    /// <summary>
    /// Starts equal to Monto and is only lowered by AsignarMonto, which rejects any portion larger
    /// than it, so it never drops below zero.
    /// </summary>
    public Dinero MontoDisponible { get; private set; }
    public string? Telefono { get; private set; }
    public string? Cedula { get; private set; }
    public string? NombreRemitente { get; private set; }
    public string? ReferenciaProveedor { get; private set; }
    public string? TextoCrudo { get; private set; }
    public DateTimeOffset FechaRecibido { get; private set; }
    public EstadoSinpeEntrante Estado { get; private set; }

    private SinpeEntrante(Ulid tenantId, Ulid sucursalId, Dinero monto, string telefono,
        string? cedula, string? nombreRemitente, string referenciaProveedor,
        string? textoCrudo, DateTimeOffset fechaRecibido)
    {
        TenantId = tenantId;
        SucursalId = sucursalId;
        Monto = monto;
        MontoDisponible = monto;
        Telefono = telefono;
        Cedula = cedula;
        NombreRemitente = nombreRemitente;
        ReferenciaProveedor = referenciaProveedor;
        TextoCrudo = textoCrudo;
        FechaRecibido = fechaRecibido;
        Estado = EstadoSinpeEntrante.Pendiente;
    }

    private SinpeEntrante() { }

    /// <summary>
    /// Registra un SINPE entrante para cuadrar contra una venta. Rastreable: el texto
    /// crudo del notificador se conserva íntegro si se provee.
    /// </summary>
    public static Result<SinpeEntrante> Crear(Ulid tenantId, Ulid sucursalId, Dinero monto,
        string telefono, string? cedula, string? nombreRemitente, string referenciaProveedor,
        string? textoCrudo, DateTimeOffset fechaRecibido)
    {
        // The checks run in order and only the first failure is returned; a zero amount is
        // rejected as well as a negative one.
        if (monto.Monto <= 0)
            return Result.Fallido<SinpeEntrante>("CAJA.MONTO_INVALIDO",
                "El monto del SINPE entrante debe ser mayor que cero.");
        if (string.IsNullOrWhiteSpace(telefono))
            return Result.Fallido<SinpeEntrante>("CAJA.TELEFONO_OBLIGATORIO",
                "El SINPE entrante debe traer el teléfono del remitente.");
        if (string.IsNullOrWhiteSpace(referenciaProveedor))
            return Result.Fallido<SinpeEntrante>("CAJA.REFERENCIA_PROVEEDOR_OBLIGATORIA",
                "El SINPE entrante debe traer una referencia única del proveedor/notificación.");

        // The phone, cedula, sender name and reference are trimmed, and a null cedula or name
        // stays null; textoCrudo is kept exactly as received.
        return Result.Exitoso(new SinpeEntrante(tenantId, sucursalId, monto, telefono.Trim(),
            cedula?.Trim(), nombreRemitente?.Trim(), referenciaProveedor.Trim(), textoCrudo, fechaRecibido));
    }

    /// <summary>
    /// Asigna parte (o el total) del monto disponible a un pago. Un solo SINPE entrante puede
    /// repartirse entre varias ventas hasta agotar su monto disponible.
    /// </summary>
    public Result AsignarMonto(Dinero monto)
    {
        if (monto.Monto <= 0)
            return Result.Fallido("CAJA.MONTO_INVALIDO", "El monto a asignar debe ser mayor que cero.");
        // Assigning exactly the available amount passes: with ₡10,000 available, ₡10,000 is
        // accepted and ₡10,000.01 is rejected.
        if (monto.Monto > MontoDisponible.Monto)
            return Result.Fallido("CAJA.MONTO_EXCEDE_DISPONIBLE",
                $"El monto a asignar (₡{monto.Monto:N2}) supera el disponible de este SINPE (₡{MontoDisponible.Monto:N2}).");

        // Example: a ₡25,000 SINPE, assigned ₡10,000, keeps ₡15,000 and becomes
        // ParcialmenteAsignado; a further ₡15,000 leaves ₡0 and marks it Asignado.
        MontoDisponible = Dinero.Crc(MontoDisponible.Monto - monto.Monto);
        Estado = MontoDisponible.Monto <= 0 ? EstadoSinpeEntrante.Asignado : EstadoSinpeEntrante.ParcialmenteAsignado;
        return Result.Exitoso();
    }
}
