/*
 * Records a till shift's cash count, comparing the counted cash in colones and dollars with the
 * expected amounts and optionally keeping a breakdown by denomination. ArqueoCaja.Crear checks
 * currencies and signs, then builds the entity, whose constructor computes the signed differences.
 * It then checks each currency's denomination lines against the declared counted total and
 * attaches them as ArqueoDenominacion children. Every rule failure returns Result.Fallido with a
 * code instead of throwing, so callers must inspect the Result.
 */
using Evdero.SharedKernel;

namespace Evdero.Caja.Domain;

/// <summary>
/// Entidad hija del agregado <see cref="ArqueoCaja"/>: denominación
/// contada (billete/moneda) y su cantidad. Auditar cómo se llegó
/// a la cifra exige conservar este detalle, no solo el total.
/// </summary>
public sealed class ArqueoDenominacion : EntidadBase
{
    public Moneda Moneda { get; private set; }

    /// <summary>Valor facial: ₡1000, ₡5, 20 USD, $1, etc.</summary>
    public decimal ValorDenominacion { get; private set; }

    public int Cantidad { get; private set; }

    /// <summary>
    /// Internal, so code outside this assembly cannot add rows; in the code shown, only
    /// ArqueoCaja.Crear creates them, after its validations pass.
    /// </summary>
    internal ArqueoDenominacion(Moneda moneda, decimal valorDenominacion, int cantidad)
    {
        Moneda = moneda;
        ValorDenominacion = valorDenominacion;
        Cantidad = cantidad;
    }

    private ArqueoDenominacion() { }
}

/// <summary>
/// Arqueo de caja: registra el conteo físico del efectivo contra lo
/// calculado por el sistema. La diferencia se guarda con signo
/// (contado menos esperado).
/// </summary>
public sealed class ArqueoCaja : EntidadBase
{
    public Ulid TenantId { get; private set; }
    public Ulid SucursalId { get; private set; }
    public Ulid TurnoCajaId { get; private set; }
    public ModoConteo ModoConteo { get; private set; }

    public Dinero EfectivoContadoCrc { get; private set; }
    public Dinero EfectivoContadoUsd { get; private set; }
    public Dinero EfectivoEsperadoCrc { get; private set; }
    public Dinero EfectivoEsperadoUsd { get; private set; }
    public Dinero DiferenciaCrc { get; private set; }
    public Dinero DiferenciaUsd { get; private set; }

    public Ulid UsuarioArqueoId { get; private set; }

    /// <summary>
    /// Cajero solo ⇒ null; con supervisor presente ⇒ no null.
    /// </summary>
    public Ulid? UsuarioAutorizaId { get; private set; }

    public DateTimeOffset Fecha { get; private set; }

    /// <summary>
    /// Filled only inside Crear; outside code gets a read-only view through Denominaciones and
    /// cannot append rows that were never checked against the totals.
    /// </summary>
    private readonly List<ArqueoDenominacion> _denominaciones = [];
    public IReadOnlyCollection<ArqueoDenominacion> Denominaciones => _denominaciones.AsReadOnly();

    private ArqueoCaja(
        Ulid tenantId, Ulid sucursalId, Ulid turnoCajaId, ModoConteo modoConteo,
        Dinero contadoCrc, Dinero contadoUsd, Dinero esperadoCrc, Dinero esperadoUsd,
        Ulid usuarioArqueoId, Ulid? usuarioAutorizaId, DateTimeOffset fecha)
    {
        TenantId = tenantId;
        SucursalId = sucursalId;
        TurnoCajaId = turnoCajaId;
        ModoConteo = modoConteo;
        EfectivoContadoCrc = contadoCrc;
        EfectivoContadoUsd = contadoUsd;
        EfectivoEsperadoCrc = esperadoCrc;
        EfectivoEsperadoUsd = esperadoUsd;

        // Counted minus expected, so a shortage is negative: counted ₡48 000 against expected ₡50
        // 000 gives a DiferenciaCrc of -₡2 000.
        DiferenciaCrc = contadoCrc - esperadoCrc;
        DiferenciaUsd = contadoUsd - esperadoUsd;

        UsuarioArqueoId = usuarioArqueoId;
        UsuarioAutorizaId = usuarioAutorizaId;
        Fecha = fecha;
    }

    private ArqueoCaja() { }

    public static Result<ArqueoCaja> Crear(
        Ulid tenantId,
        Ulid sucursalId,
        Ulid turnoCajaId,
        ModoConteo modoConteo,
        Dinero contadoCrc,
        Dinero contadoUsd,
        Dinero esperadoCrc,
        Dinero esperadoUsd,
        IReadOnlyCollection<(Moneda Moneda, decimal Valor, int Cantidad)> denominaciones,
        Ulid usuarioArqueoId,
        Ulid? usuarioAutorizaId,
        DateTimeOffset fecha)
    {
        // Checked before construction, so the subtractions in the constructor always combine
        // amounts of the same currency.
        if (contadoCrc.Moneda != Moneda.CRC || esperadoCrc.Moneda != Moneda.CRC ||
            contadoUsd.Moneda != Moneda.USD || esperadoUsd.Moneda != Moneda.USD)
            return Result.Fallido<ArqueoCaja>(
                "CAJA.ARQUEO_MONEDA_INCORRECTA",
                "Cada columna del arqueo debe venir en su moneda.");

        // Only the counted amounts are sign-checked, and zero passes.
        if (contadoCrc.Monto < 0 || contadoUsd.Monto < 0)
            return Result.Fallido<ArqueoCaja>(
                "CAJA.CONTEO_NEGATIVO",
                "El efectivo contado no puede ser negativo.");

        // Built before the denomination checks so rows can go into its private list; if a later
        // check fails, this instance is dropped.
        var arqueo = new ArqueoCaja(
            tenantId, sucursalId, turnoCajaId, modoConteo,
            contadoCrc, contadoUsd, esperadoCrc, esperadoUsd,
            usuarioArqueoId, usuarioAutorizaId, fecha);

        if (denominaciones.Count > 0)
        {
            // Si se contó por denominaciones, la suma debe cuadrar con el
            // total declarado (propiedad de la raíz, no del cliente).
            foreach (var (moneda, esperadoTotal) in new[]
                     {
                         (Moneda.CRC, contadoCrc.Monto),
                         (Moneda.USD, contadoUsd.Monto)
                     })
            {
                // Example: 3 × ₡1000 plus 4 × ₡500 gives ₡5000, which must equal contadoCrc.Monto.
                var sumaDenominaciones = denominaciones
                    .Where(d => d.Moneda == moneda)
                    .Sum(d => d.Valor * d.Cantidad);

                // A currency with no denomination lines is not compared, so a USD-only breakdown
                // leaves the CRC total unchecked.
                if (denominaciones.Any(d => d.Moneda == moneda) && sumaDenominaciones != esperadoTotal)
                    return Result.Fallido<ArqueoCaja>(
                        "CAJA.DENOMINACIONES_NO_CUADRAN",
                        $"La suma de denominaciones {moneda} no coincide con el efectivo contado.");
            }

            foreach (var (moneda, valor, cantidad) in denominaciones)
            {
                // Runs after the sum check, so a mismatched sum is reported before an invalid row;
                // a quantity of zero is accepted.
                if (valor <= 0 || cantidad < 0)
                    return Result.Fallido<ArqueoCaja>(
                        "CAJA.DENOMINACION_INVALIDA",
                        "Denominación o cantidad inválida.");
                arqueo._denominaciones.Add(new ArqueoDenominacion(moneda, valor, cantidad));
            }
        }

        return Result.Exitoso(arqueo);
    }
}
