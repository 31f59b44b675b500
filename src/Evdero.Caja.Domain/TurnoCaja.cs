using ByteAether.Ulid;
using Evdero.SharedKernel;
namespace Evdero.Caja.Domain;
/// <summary>
/// Ciclo de apertura/cierre de una caja con fondo inicial CRC/USD obligatorio y tipo de cambio
/// registrado al abrir (referencia interna, no emisor de comprobantes).
/// </summary>
public sealed class TurnoCaja : EntidadBase, IAuditable
{
    /// <summary>
    /// Replaced on every close, so a reopened and closed-again shift keeps only its last totals.
    /// </summary>
    private readonly List<TotalPorMedio> _totalesPorMedio = [];

    public string NumeroTurno { get; private set; } = null!;
    public Ulid TenantId { get; private set; }
    public Ulid SucursalId { get; private set; }
    public Ulid CajaId { get; private set; }
    public Dinero FondoInicialCrc { get; private set; }
    public Dinero FondoInicialUsd { get; private set; }
    public decimal TipoCambioApertura { get; private set; }
    public Ulid UsuarioAperturaId { get; private set; }
    public DateTimeOffset FechaApertura { get; private set; }
    public EstadoTurno Estado { get; private set; }
    public DateTimeOffset? FechaCierre { get; private set; }
    public Ulid? UsuarioCierreId { get; private set; }

    public Dinero? EfectivoContadoCrc { get; private set; }
    public Dinero? EfectivoContadoUsd { get; private set; }
    public Dinero? EfectivoEsperadoCrc { get; private set; }
    public Dinero? EfectivoEsperadoUsd { get; private set; }
    public Dinero? DiferenciaCrc { get; private set; }
    public Dinero? DiferenciaUsd { get; private set; }

    // Fondo físico pre-contado por el responsable y reportado antes de abrir el turno.
    public Dinero? FondoTeoricoEsperadoCrc { get; private set; }
    public Dinero? FondoTeoricoEsperadoUsd { get; private set; }

    // Indica si el fondo inicial declarado coincide con el fondo teórico esperado; es
    // informativo y no bloquea la apertura.
    public bool ConformeApertura { get; private set; }

    // Lo que queda como fondo inicial del turno siguiente, capturado al cerrar. Nullable:
    // solo tiene valor una vez cerrado el turno.
    public Dinero? FondoSiguienteTurnoCrc { get; private set; }
    public Dinero? FondoSiguienteTurnoUsd { get; private set; }

    public IReadOnlyCollection<TotalPorMedio> TotalesPorMedio => _totalesPorMedio.AsReadOnly();

    /// <summary>
    /// Only Abierto and Reabierto shifts accept a close.
    /// </summary>
    public bool EstaOperativo => Estado is EstadoTurno.Abierto or EstadoTurno.Reabierto;

    /// <summary>
    /// Public setters, unlike the rest of the entity, as IAuditable requires.
    /// </summary>
    public DateTimeOffset CreadoEn { get; set; }
    public DateTimeOffset ActualizadoEn { get; set; }

    private TurnoCaja(string numeroTurno, Ulid tenantId, Ulid sucursalId, Ulid cajaId,
        Dinero fondoInicialCrc, Dinero fondoInicialUsd, decimal tipoCambioApertura,
        Ulid usuarioAperturaId, DateTimeOffset fechaApertura)
    {
        NumeroTurno = numeroTurno;
        TenantId = tenantId;
        SucursalId = sucursalId;
        CajaId = cajaId;
        FondoInicialCrc = fondoInicialCrc;
        FondoInicialUsd = fondoInicialUsd;
        TipoCambioApertura = tipoCambioApertura;
        UsuarioAperturaId = usuarioAperturaId;
        FechaApertura = fechaApertura;
        Estado = EstadoTurno.Abierto;
    }

    private TurnoCaja() { }

    /// <summary>
    /// El número de turno (correlativo) lo asigna el servicio llamador antes de construir el
    /// agregado.
    /// </summary>
    /// <param name="fondoTeoricoEsperadoCrc">
    /// Fondo físico pre-contado en colones, reportado antes de abrir el turno. Si difiere del
    /// fondo inicial declarado, <see cref="ConformeApertura"/> queda en false; es informativo,
    /// nunca bloquea.
    /// </param>
    /// <param name="fondoTeoricoEsperadoUsd">
    /// Fondo físico pre-contado en dólares, con el mismo tratamiento que el de colones.
    /// </param>
    public static Result<TurnoCaja> Abrir(string numeroTurno, Ulid tenantId, Ulid sucursalId, Ulid cajaId,
        Dinero fondoInicialCrc, Dinero fondoInicialUsd, decimal tipoCambioApertura,
        Ulid usuarioAperturaId, DateTimeOffset fechaApertura,
        Dinero? fondoTeoricoEsperadoCrc, Dinero? fondoTeoricoEsperadoUsd)
    {
        // The currency of each fund is checked before its sign; a zero fund is allowed.
        if (fondoInicialCrc.Moneda != Moneda.CRC || fondoInicialUsd.Moneda != Moneda.USD)
            return Result.Fallido<TurnoCaja>("CAJA.FONDO_MONEDA_INCORRECTA", "Cada fondo inicial debe venir en su moneda.");
        if (fondoInicialCrc.Monto < 0 || fondoInicialUsd.Monto < 0)
            return Result.Fallido<TurnoCaja>("CAJA.FONDO_NEGATIVO", "El fondo inicial no puede ser negativo.");

        // A missing theoretical fund counts as a match, and only amounts are compared, not
        // currencies. Example: theoretical ₡50 000 against a declared ₡45 000 gives false, and the
        // shift still opens.
        var conforme = !((fondoTeoricoEsperadoCrc.HasValue && fondoTeoricoEsperadoCrc.Value.Monto != fondoInicialCrc.Monto)
            || (fondoTeoricoEsperadoUsd.HasValue && fondoTeoricoEsperadoUsd.Value.Monto != fondoInicialUsd.Monto));

        // The initializer sets these after the constructor, which always leaves the shift Abierto.
        var turno = new TurnoCaja(numeroTurno, tenantId, sucursalId, cajaId, fondoInicialCrc, fondoInicialUsd,
            tipoCambioApertura, usuarioAperturaId, fechaApertura)
        {
            FondoTeoricoEsperadoCrc = fondoTeoricoEsperadoCrc,
            FondoTeoricoEsperadoUsd = fondoTeoricoEsperadoUsd,
            ConformeApertura = conforme,
        };

        return Result.Exitoso(turno);
    }

    /// <summary>
    /// Cierra el turno. <paramref name="fondoSiguienteTurnoCrc"/>/<paramref name="fondoSiguienteTurnoUsd"/>
    /// son el fondo que el responsable confirma como fondo inicial del turno siguiente. Nunca
    /// null: un turno sin fondo se confirma explícito con ₡0/$0, no por omisión.
    /// </summary>
    public Result Cerrar(Dinero contadoCrc, Dinero contadoUsd, Dinero esperadoCrc, Dinero esperadoUsd,
        IReadOnlyCollection<(int Medio, Dinero Total)> totalesPorMedio, Ulid usuarioCierreId, DateTimeOffset ahora,
        Dinero fondoSiguienteTurnoCrc, Dinero fondoSiguienteTurnoUsd)
    {
        // A Reabierto shift passes this check, and closing it again overwrites the earlier count,
        // differences, totals and next fund.
        if (!EstaOperativo)
            return Result.Fallido("CAJA.TURNO_YA_CERRADO", "El turno ya está cerrado.");

        EfectivoContadoCrc = contadoCrc;
        EfectivoContadoUsd = contadoUsd;
        EfectivoEsperadoCrc = esperadoCrc;
        EfectivoEsperadoUsd = esperadoUsd;
        // Signed as counted minus expected, the same rule as in ArqueoCaja.
        DiferenciaCrc = contadoCrc - esperadoCrc;
        DiferenciaUsd = contadoUsd - esperadoUsd;
        // Cleared first so a second close does not stack totals on top of the first.
        _totalesPorMedio.Clear();
        foreach (var (medio, total) in totalesPorMedio)
            _totalesPorMedio.Add(new TotalPorMedio(medio, total));
        UsuarioCierreId = usuarioCierreId;
        FechaCierre = ahora;
        Estado = EstadoTurno.Cerrado;
        FondoSiguienteTurnoCrc = fondoSiguienteTurnoCrc;
        FondoSiguienteTurnoUsd = fondoSiguienteTurnoUsd;
        return Result.Exitoso();
    }

    public Result Reabrir()
    {
        // Only a Cerrado shift can be reopened. The earlier closing data stays in place until the
        // next close replaces it.
        if (Estado != EstadoTurno.Cerrado)
            return Result.Fallido("CAJA.TURNO_NO_CERRADO", "Solo un turno cerrado puede reabrirse.");

        Estado = EstadoTurno.Reabierto;
        return Result.Exitoso();
    }
}
