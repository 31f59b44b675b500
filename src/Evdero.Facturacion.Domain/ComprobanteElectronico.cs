/*
 * Models an electronic fiscal document (factura, tiquete, nota de crédito or nota de débito) and
 * its processing states. The four public factories all delegate to CrearInterno. It validates the
 * input, builds the ClaveNumerica and the lines, computes the ResumenFiscal, and attaches lines
 * and payment methods to the new instance's Id. After creation, the Marcar methods drive a state
 * machine: Generado, Firmado, EnCola, Transmitiendo, then Aceptado or RechazadoPorHacienda, with
 * RegistrarIntentoFallido moving to Error, from which MarcarEnCola can requeue. Separately,
 * NotificacionEncolada and NotificacionPorPlazoVencidoEnviada track whether an email to the
 * receptor is pending. Failures come back as failed Result values carrying an error code.
 */
using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Domain;

public sealed class ComprobanteElectronico : EntidadBase, IAuditable
{
    /// <summary>
    /// Identificador del tenant al que pertenece el comprobante.
    /// </summary>
    public Ulid TenantId { get; private set; }

    public Ulid SucursalId { get; private set; }

    public Ulid? CuentaId { get; private set; }

    public TipoDocumentoFiscal TipoComprobante { get; private set; }

    /// <summary>
    /// The null! initializers only silence nullable warnings; the creating constructor or EF Core
    /// materialization supplies the real values.
    /// </summary>
    public ClaveNumerica ClaveNumerica { get; private set; } = null!;
    public NumeroConsecutivo NumeroConsecutivo { get; private set; } = null!;
    public SituacionClave SituacionClave { get; private set; }

    public Emisor Emisor { get; private set; } = null!;
    public Receptor? Receptor { get; private set; }

    /// <summary>
    /// Solo NC/ND — indica qué comprobante corrige esta Nota.
    /// </summary>
    public InformacionReferencia? InformacionReferencia { get; private set; }

    /// <summary>
    /// Las líneas del detalle: entre 1 y 1000 entradas, validadas al crear el comprobante.
    /// </summary>
    private readonly List<LineaComprobante> _lineas = [];
    /// <summary>
    /// AsReadOnly wraps the live list, so callers see its current contents but cannot add to it;
    /// within this class only CrearInterno adds lines.
    /// </summary>
    public IReadOnlyCollection<LineaComprobante> Lineas => _lineas.AsReadOnly();

    /// <summary>
    /// Medios de pago aplicados al comprobante.
    /// </summary>
    private readonly List<MedioPagoComprobante> _mediosPago = [];
    public IReadOnlyCollection<MedioPagoComprobante> MediosPago => _mediosPago.AsReadOnly();

    public ResumenFiscal Resumen { get; private set; } = null!;

    /// <summary>
    /// Stored exactly as received; nothing in this class validates it or uses it in the totals.
    /// </summary>
    public decimal? TipoCambio { get; private set; }
    public EstadoComprobante Estado { get; private set; }
    /// <summary>
    /// Incremented only by RegistrarIntentoFallido and never reset in this class, so it counts
    /// every technical failure over the document's life.
    /// </summary>
    public int IntentosTransmision { get; private set; }
    /// <summary>
    /// Set by MarcarRechazadoPorHacienda and cleared by MarcarAceptado.
    /// </summary>
    public string? MotivoRechazo { get; private set; }

    /// <summary>
    /// <see langword="true"/> cuando no queda ningún correo pendiente de encolar para el receptor.
    /// Pasa a <see langword="false"/> cuando hay un aviso por encolar y vuelve a
    /// <see langword="true"/> al confirmarlo con <see cref="MarcarNotificacionEncolada"/>.
    /// </summary>
    public bool NotificacionEncolada { get; private set; }

    /// <summary>
    /// Indica que ya se le avisó al receptor por plazo de validación vencido, antes de la
    /// respuesta final de Hacienda. En ese caso <see cref="MarcarAceptado"/> no vuelve a dejar
    /// pendiente la notificación.
    /// </summary>
    public bool NotificacionPorPlazoVencidoEnviada { get; private set; }

    /// <summary>
    /// Overwritten on each MarcarTransmitiendo, so after a retry it holds the time of the latest
    /// attempt, not the first.
    /// </summary>
    public DateTimeOffset? TransmitidoEn { get; private set; }

    /// <summary>
    /// <see langword="true"/> cuando el cliente aceptó el cobro del 10% de servicio del
    /// restaurante en este comprobante.
    /// </summary>
    public bool EsServicioAlRestaurante { get; private set; }

    /// <summary>
    /// Unlike the other properties, these have public setters, and nothing in this class writes
    /// them.
    /// </summary>
    public DateTimeOffset CreadoEn { get; set; }
    public DateTimeOffset ActualizadoEn { get; set; }

    private ComprobanteElectronico(
        Ulid tenantId,
        Ulid sucursalId,
        Ulid? cuentaId,
        TipoDocumentoFiscal tipoComprobante,
        ClaveNumerica claveNumerica,
        NumeroConsecutivo numeroConsecutivo,
        SituacionClave situacionClave,
        Emisor emisor,
        Receptor receptor,
        InformacionReferencia? informacionReferencia,
        ResumenFiscal resumen,
        decimal? tipoCambio,
        bool esServicioAlRestaurante)
    {
        TenantId = tenantId;
        SucursalId = sucursalId;
        CuentaId = cuentaId;
        TipoComprobante = tipoComprobante;
        ClaveNumerica = claveNumerica;
        NumeroConsecutivo = numeroConsecutivo;
        SituacionClave = situacionClave;
        Emisor = emisor;
        Receptor = receptor;
        InformacionReferencia = informacionReferencia;
        Resumen = resumen;
        TipoCambio = tipoCambio;
        EsServicioAlRestaurante = esServicioAlRestaurante;
        Estado = EstadoComprobante.Generado;
        IntentosTransmision = 0;
        // The flag reads inverted: true means nothing is pending, so a new comprobante starts with
        // no email queued for the receptor.
        NotificacionEncolada = true;
    }

    // Usado por EF Core al materializar — las propiedades se rellenan por reflexión.
    private ComprobanteElectronico()
    {
        // Placates the nullable checks; EF Core overwrites these after construction.
        ClaveNumerica = null!;
        NumeroConsecutivo = null!;
        Emisor = null!;
        Resumen = null!;
    }

    /// <summary>
    /// Passes a null informacionReferencia, which CrearInterno accepts because a Factura is not a
    /// correction document.
    /// </summary>
    public static Result<ComprobanteElectronico> CrearFactura(
        Ulid tenantId,
        Ulid sucursalId,
        Ulid? cuentaId,
        NumeroConsecutivo numeroConsecutivo,
        DateOnly fechaEmision,
        SituacionClave situacion,
        string codigoSeguridad,
        string cedulaEmisor,
        Emisor emisor,
        Receptor receptor,
        IReadOnlyList<DatosLineaComprobante> lineas,
        decimal? tipoCambio = null,
        IReadOnlyList<DatosMedioPagoComprobante>? mediosPago = null,
        decimal montoServicio10 = 0m,
        bool esServicioAlRestaurante = false)
        => CrearInterno(TipoDocumentoFiscal.Factura, tenantId, sucursalId, cuentaId, numeroConsecutivo,
            fechaEmision, situacion, codigoSeguridad, cedulaEmisor, emisor, receptor, informacionReferencia: null, lineas, tipoCambio, mediosPago,
            montoServicio10, esServicioAlRestaurante);

    public static Result<ComprobanteElectronico> CrearTiquete(
        Ulid tenantId,
        Ulid sucursalId,
        Ulid? cuentaId,
        NumeroConsecutivo numeroConsecutivo,
        DateOnly fechaEmision,
        SituacionClave situacion,
        string codigoSeguridad,
        string cedulaEmisor,
        Emisor emisor,
        Receptor receptor,
        IReadOnlyList<DatosLineaComprobante> lineas,
        decimal? tipoCambio = null,
        IReadOnlyList<DatosMedioPagoComprobante>? mediosPago = null,
        decimal montoServicio10 = 0m,
        bool esServicioAlRestaurante = false)
        => CrearInterno(TipoDocumentoFiscal.Tiquete, tenantId, sucursalId, cuentaId, numeroConsecutivo,
            fechaEmision, situacion, codigoSeguridad, cedulaEmisor, emisor, receptor, informacionReferencia: null, lineas, tipoCambio, mediosPago,
            montoServicio10, esServicioAlRestaurante);

    /// <summary>
    /// The reference is declared non-nullable, but a null value that reaches it makes CrearInterno
    /// return INFORMACION_REFERENCIA_REQUERIDA.
    /// </summary>
    public static Result<ComprobanteElectronico> CrearNotaCredito(
        Ulid tenantId,
        Ulid sucursalId,
        Ulid? cuentaId,
        NumeroConsecutivo numeroConsecutivo,
        DateOnly fechaEmision,
        SituacionClave situacion,
        string codigoSeguridad,
        string cedulaEmisor,
        Emisor emisor,
        Receptor receptor,
        InformacionReferencia informacionReferencia,
        IReadOnlyList<DatosLineaComprobante> lineas,
        decimal? tipoCambio = null,
        IReadOnlyList<DatosMedioPagoComprobante>? mediosPago = null,
        decimal montoServicio10 = 0m,
        bool esServicioAlRestaurante = false)
        => CrearInterno(TipoDocumentoFiscal.NotaCredito, tenantId, sucursalId, cuentaId, numeroConsecutivo,
            fechaEmision, situacion, codigoSeguridad, cedulaEmisor, emisor, receptor, informacionReferencia, lineas, tipoCambio, mediosPago,
            montoServicio10, esServicioAlRestaurante);

    public static Result<ComprobanteElectronico> CrearNotaDebito(
        Ulid tenantId,
        Ulid sucursalId,
        Ulid? cuentaId,
        NumeroConsecutivo numeroConsecutivo,
        DateOnly fechaEmision,
        SituacionClave situacion,
        string codigoSeguridad,
        string cedulaEmisor,
        Emisor emisor,
        Receptor receptor,
        InformacionReferencia informacionReferencia,
        IReadOnlyList<DatosLineaComprobante> lineas,
        decimal? tipoCambio = null,
        IReadOnlyList<DatosMedioPagoComprobante>? mediosPago = null,
        decimal montoServicio10 = 0m,
        bool esServicioAlRestaurante = false)
        => CrearInterno(TipoDocumentoFiscal.NotaDebito, tenantId, sucursalId, cuentaId, numeroConsecutivo,
            fechaEmision, situacion, codigoSeguridad, cedulaEmisor, emisor, receptor, informacionReferencia, lineas, tipoCambio, mediosPago,
            montoServicio10, esServicioAlRestaurante);

    /// <summary>
    /// Validation runs in a fixed order and returns on the first failure: reference info, line
    /// count, numeric key, each line, then transitional rates. No instance is built until all of
    /// them pass.
    /// </summary>
    private static Result<ComprobanteElectronico> CrearInterno(
        TipoDocumentoFiscal tipoComprobante,
        Ulid tenantId,
        Ulid sucursalId,
        Ulid? cuentaId,
        NumeroConsecutivo numeroConsecutivo,
        DateOnly fechaEmision,
        SituacionClave situacion,
        string codigoSeguridad,
        string cedulaEmisor,
        Emisor emisor,
        Receptor receptor,
        InformacionReferencia? informacionReferencia,
        IReadOnlyList<DatosLineaComprobante> datosLineas,
        decimal? tipoCambio,
        IReadOnlyList<DatosMedioPagoComprobante>? mediosPago,
        decimal montoServicio10,
        bool esServicioAlRestaurante)
    {
        // NotaCredito and NotaDebito are the only correction types; they require a reference and
        // may use transitional VAT rates.
        bool esDocumentoCorreccion = tipoComprobante is TipoDocumentoFiscal.NotaCredito or TipoDocumentoFiscal.NotaDebito;

        if (esDocumentoCorreccion && informacionReferencia is null)
        {
            return Result.Fallido<ComprobanteElectronico>(
                "FACTURACION.INFORMACION_REFERENCIA_REQUERIDA",
                $"Una {tipoComprobante} debe indicar qué comprobante corrige.");
        }

        // Bounds are inclusive: 1 and 1000 lines pass, while 0 or 1001 fail.
        if (datosLineas.Count is < 1 or > 1000)
        {
            return Result.Fallido<ComprobanteElectronico>(
                "FACTURACION.CANTIDAD_LINEAS_INVALIDA",
                "Un comprobante debe tener entre 1 y 1000 líneas.");
        }

        // Fully qualified because the class has a property named ClaveNumerica. The key is built
        // before the lines, so an invalid key fails before any line is validated.
        var claveNumerica = Evdero.Facturacion.Domain.ClaveNumerica.Crear(fechaEmision, cedulaEmisor, numeroConsecutivo, situacion, codigoSeguridad);
        if (claveNumerica.EsFallido)
        {
            return Result.Fallido<ComprobanteElectronico>(claveNumerica.Error);
        }

        var lineas = new List<LineaComprobante>(datosLineas.Count);
        for (var i = 0; i < datosLineas.Count; i++)
        {
            var dato = datosLineas[i];
            var linea = LineaComprobante.Crear(i + 1, dato.CodigoCabys, dato.Detalle, dato.Cantidad,
                dato.UnidadMedida, dato.PrecioUnitario, dato.MontoDescuento, dato.NaturalezaDescuento,
                dato.CodigoTarifaIva, dato.ImpuestosAdicionales, dato.MontoServicio10);
            // The first invalid line aborts creation, and the lines built so far are discarded.
            if (linea.EsFallido)
            {
                return Result.Fallido<ComprobanteElectronico>(linea.Error);
            }

            lineas.Add(linea.Valor);
        }

        if (!esDocumentoCorreccion)
        {
            // Only the first transitional line found is named in the error, even when several
            // lines use such rates.
            var lineaTransitoria = lineas.Find(l => l.CodigoTarifaIva is CodigoTarifaIva.TransitorioCero or CodigoTarifaIva.TransitorioCuatro);
            if (lineaTransitoria is not null)
            {
                return Result.Fallido<ComprobanteElectronico>(
                    "FACTURACION.TARIFA_TRANSITORIA_NO_PERMITIDA",
                    $"El código de tarifa {lineaTransitoria.CodigoTarifaIva.ACodigoFiscal()} solo es válido en Notas de Crédito/Débito que corrigen facturas antiguas.");
            }
        }

        // Adds every additional-tax amount across all lines. For example, one line with charges of
        // 100 and 50 and another with none gives 150.
        var totalOtrosCargos = lineas.Sum(l => l.ImpuestosAdicionales.Sum(a => a.Monto.Monto));

        var lineasParaResumen = new List<LineaParaResumenFiscal>();
        lineasParaResumen.AddRange(lineas.Select(l => new LineaParaResumenFiscal(
            l.MontoTotal.Monto,
            l.MontoDescuento.Monto,
            l.SubTotal.Monto,
            l.MontoImpuestoIva.Monto,
            l.TipoBienServicio,
            l.CodigoTarifaIva.DesdeCodigoTarifa())));

        // The service charge comes from the caller's montoServicio10 argument, not from a sum of
        // the per-line MontoServicio10 values given to LineaComprobante.Crear.
        var resumen = CalculadoraTotalesFiscales.CalcularResumen(lineasParaResumen, totalOtrosCargos, montoServicio10);

        var comprobante = new ComprobanteElectronico(
            tenantId,
            sucursalId, cuentaId, tipoComprobante,
            claveNumerica.Valor, numeroConsecutivo, situacion,
            emisor, receptor, informacionReferencia, resumen, tipoCambio, esServicioAlRestaurante);

        // Lines and payment methods are attached after the constructor runs, because each one
        // takes the new comprobante's Id.
        foreach (var linea in lineas)
        {
            linea.AsignarComprobante(comprobante.Id);
            comprobante._lineas.Add(linea);
        }

        // A null mediosPago adds no payment methods; the amounts are not checked against the
        // Resumen here.
        foreach (var dato in mediosPago ?? [])
        {
            var medio = new MedioPagoComprobante(dato.Medio, dato.Monto);
            medio.AsignarComprobante(comprobante.Id);
            comprobante._mediosPago.Add(medio);
        }

        return Result.Exitoso(comprobante);
    }

    public Result MarcarFirmado()
    {
        // Signing is accepted only once, straight from Generado.
        if (Estado is not EstadoComprobante.Generado)
        {
            return TransicionInvalida(EstadoComprobante.Firmado);
        }

        Estado = EstadoComprobante.Firmado;
        return Result.Exitoso();
    }

    public Result MarcarEnCola()
    {
        // Accepting Error as a source is what lets a technically failed transmission be queued
        // again.
        if (Estado is not (EstadoComprobante.Firmado or EstadoComprobante.Error))
        {
            return TransicionInvalida(EstadoComprobante.EnCola);
        }

        Estado = EstadoComprobante.EnCola;
        return Result.Exitoso();
    }

    /// <summary>
    /// Only a queued comprobante can start transmitting; each start records the given time in
    /// TransmitidoEn.
    /// </summary>
    public Result MarcarTransmitiendo(DateTimeOffset ahora)
    {
        if (Estado is not EstadoComprobante.EnCola)
        {
            return TransicionInvalida(EstadoComprobante.Transmitiendo);
        }

        Estado = EstadoComprobante.Transmitiendo;
        TransmitidoEn = ahora;
        return Result.Exitoso();
    }

    /// <summary>
    /// Hacienda aceptó el comprobante. Deja pendiente el correo al receptor, salvo que ya se le
    /// haya avisado por plazo vencido (<see cref="NotificacionPorPlazoVencidoEnviada"/>) o que no
    /// tenga correo.
    /// </summary>
    public Result MarcarAceptado()
    {
        if (Estado is not EstadoComprobante.Transmitiendo)
        {
            return TransicionInvalida(EstadoComprobante.Aceptado);
        }

        Estado = EstadoComprobante.Aceptado;
        MotivoRechazo = null;
        // Nothing is left pending if the receptor was already warned about the expired deadline,
        // or if there is no email address. For example, a receptor with an address and no earlier
        // warning yields false, meaning an email is pending.
        NotificacionEncolada = NotificacionPorPlazoVencidoEnviada || string.IsNullOrWhiteSpace(Receptor?.CorreoElectronico);
        return Result.Exitoso();
    }

    /// <summary>
    /// Venció el plazo de validación sin respuesta final de Hacienda: deja pendiente un aviso al
    /// receptor, una sola vez y solo si el receptor tiene correo.
    /// </summary>
    public Result MarcarPlazoValidacionVencido()
    {
        // Any unresolved state is allowed, including Generado, Firmado, EnCola, Transmitiendo and
        // Error.
        if (Estado is EstadoComprobante.Aceptado or EstadoComprobante.RechazadoPorHacienda)
        {
            return Result.Fallido(
                "FACTURACION.COMPROBANTE_YA_RESUELTO",
                "El comprobante ya fue resuelto por Hacienda; no aplica el plazo del Artículo 11.");
        }

        // NotificacionPorPlazoVencidoEnviada becomes true only once the warning is confirmed.
        // Until then, a repeated call passes this check and just sets the flag to false again.
        if (NotificacionPorPlazoVencidoEnviada)
        {
            return Result.Fallido(
                "FACTURACION.PLAZO_VENCIDO_YA_NOTIFICADO",
                "Ya se le avisó al receptor por plazo vencido; no se repite en cada ciclo.");
        }

        if (string.IsNullOrWhiteSpace(Receptor?.CorreoElectronico))
        {
            return Result.Fallido(
                "FACTURACION.RECEPTOR_SIN_CORREO",
                "El comprobante no tiene correo de receptor; no hay a quién entregarle nada.");
        }

        // Opens the pending warning without marking it as sent; only MarcarNotificacionEncolada
        // records that it was sent.
        NotificacionEncolada = false;
        return Result.Exitoso();
    }

    /// <summary>
    /// Revierte el aviso pendiente abierto por <see cref="MarcarPlazoValidacionVencido"/> mientras
    /// ese aviso no se haya confirmado.
    /// </summary>
    public void RevertirAperturaPorPlazoVencido()
    {
        // Once the warning has been confirmed, it is treated as sent and the flag is left alone.
        if (!NotificacionPorPlazoVencidoEnviada)
        {
            NotificacionEncolada = true;
        }
    }

    public Result MarcarNotificacionEncolada()
    {
        // Fails when nothing is pending, so confirming the same email twice reports an error
        // instead of silently succeeding.
        if (NotificacionEncolada)
        {
            return Result.Fallido(
                "FACTURACION.NOTIFICACION_SIN_CONFIRMACION_PENDIENTE",
                "No hay ninguna notificación pendiente de confirmar para este comprobante.");
        }

        NotificacionEncolada = true;
        // A confirmation outside Aceptado can only be the expired-deadline warning. Recording it
        // stops MarcarPlazoValidacionVencido from repeating and keeps MarcarAceptado from
        // reopening a pending email.
        if (Estado is not EstadoComprobante.Aceptado)
        {
            NotificacionPorPlazoVencidoEnviada = true;
        }
        return Result.Exitoso();
    }

    /// <summary>
    /// Hacienda rechazó el comprobante — distinto de un error técnico del envío. Solo válido desde
    /// <see cref="EstadoComprobante.Transmitiendo"/>. Estado terminal: no se reencola.
    /// </summary>
    public Result MarcarRechazadoPorHacienda(string motivo)
    {
        // Only a transmission in progress can be rejected; once in RechazadoPorHacienda, no method
        // in this class moves the comprobante out.
        if (Estado is not EstadoComprobante.Transmitiendo)
        {
            return TransicionInvalida(EstadoComprobante.RechazadoPorHacienda);
        }

        Estado = EstadoComprobante.RechazadoPorHacienda;
        MotivoRechazo = motivo;
        return Result.Exitoso();
    }

    /// <summary>
    /// Registra un intento de transmisión fallido por una falla técnica — distinto de un rechazo
    /// de Hacienda (<see cref="MarcarRechazadoPorHacienda"/>). Incrementa el contador de reintentos
    /// y deja el comprobante en <see cref="EstadoComprobante.Error"/>.
    /// </summary>
    public Result RegistrarIntentoFallido()
    {
        // Blocks only the two final states, so a failure can also be recorded from Generado,
        // Firmado or EnCola. Repeated calls from Error keep incrementing the counter.
        if (Estado is EstadoComprobante.Aceptado or EstadoComprobante.RechazadoPorHacienda)
        {
            return TransicionInvalida(EstadoComprobante.Error);
        }

        IntentosTransmision++;
        Estado = EstadoComprobante.Error;
        return Result.Exitoso();
    }

    /// <summary>
    /// The message shows the current Estado as the source, so it must be built before any
    /// assignment to Estado.
    /// </summary>
    private Result TransicionInvalida(EstadoComprobante destino) =>
        Result.Fallido("FACTURACION.TRANSICION_ESTADO_INVALIDA", $"No se puede pasar de {Estado} a {destino}.");
}
