/*
 * Reads and writes electronic fiscal documents through the EF Core context, and every query is
 * scoped to a single tenant. Reads either load the full aggregate with its lines, their additional
 * taxes and its payment methods through ConIncludes, or project only the columns a listing needs.
 * The work-queue methods select documents by state for signing, sending, status queries,
 * notification and overdue notices, oldest first, with an exponential retry wait for documents in
 * Error. AgregarAsync only starts tracking the entity; nothing is written until
 * GuardarCambiosAsync calls SaveChangesAsync.
 */
using ByteAether.Ulid;
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Facturacion.Infrastructure.Persistencia.Repositorios;

public sealed class ComprobanteElectronicoRepository(FacturacionDbContext db) : IComprobanteElectronicoRepository
{
    /// <summary>
    /// Matches tenant and id together, so an id that belongs to another tenant yields null rather
    /// than the document.
    /// </summary>
    public Task<ComprobanteElectronico?> ObtenerPorIdAsync(Ulid tenantId, Ulid id, CancellationToken ct)
        => ConIncludes(db.ComprobantesElectronicos).FirstOrDefaultAsync(c => c.TenantId == tenantId && c.Id == id, ct);

    /// <summary>
    /// Caps on how many rows are loaded before a filter that runs in memory: the text search in
    /// ListarAsync and the backoff check in ListarPendientesDeEnvioAsync.
    /// </summary>
    private const int TopeCandidatosConTexto = 1000;
    private const int TopeCandidatosEnError = 500;

    /// <summary>
    /// With a text filter, only the 1000 most recent documents that pass the SQL filters are
    /// searched, so older matches are not returned.
    /// </summary>
    public async Task<IReadOnlyList<ComprobanteResumenDto>> ListarAsync(Ulid tenantId, FiltroListadoComprobantes filtro, CancellationToken ct)
    {
        IQueryable<ComprobanteElectronico> consulta = db.ComprobantesElectronicos.Where(c => c.TenantId == tenantId);

        // El rango de fechas y el medio de pago se resuelven en la consulta SQL
        if (filtro.Desde is { } desde)
        {
            // ToDateTime gives an unspecified-kind value, so this DateTimeOffset takes the
            // server's local offset for midnight at the start of the day.
            var inicio = new DateTimeOffset(desde.ToDateTime(TimeOnly.MinValue));
            consulta = consulta.Where(c => c.CreadoEn >= inicio);
        }
        if (filtro.Hasta is { } hasta)
        {
            // Uses an exclusive bound at midnight of the following day, so the whole Hasta day is
            // included whatever its time of day; if Hasta is day D, rows before the start of day
            // D+1 pass.
            var finExclusivo = new DateTimeOffset(hasta.AddDays(1).ToDateTime(TimeOnly.MinValue));
            consulta = consulta.Where(c => c.CreadoEn < finExclusivo);
        }
        if (filtro.MedioPago is { } medioPago)
            consulta = consulta.Where(c => c.MediosPago.Any(m => m.Medio == medioPago));

        // El texto, en cambio, filtra en memoria sobre un tope de candidatos más recientes
        var conTexto = !string.IsNullOrWhiteSpace(filtro.Texto);
        // Newest first; without text the SQL limit is the requested Limite, but with text it
        // widens to the cap so the in-memory filter has rows to choose from.
        IQueryable<ComprobanteElectronico> candidatos = consulta
            .OrderByDescending(c => c.CreadoEn)
            .Take(conTexto ? TopeCandidatosConTexto : filtro.Limite);

        // Projects only the summary columns instead of loading entities, and checks Receptor for
        // null in the expression for documents that have no receiver.
        var filas = await candidatos
            .Select(c => new
            {
                c.Id,
                c.ClaveNumerica,
                c.NumeroConsecutivo,
                c.TipoComprobante,
                ReceptorNombre = c.Receptor == null ? null : c.Receptor.NombreLegal,
                c.CuentaId,
                c.CreadoEn,
                TotalComprobante = c.Resumen.TotalComprobante,
                c.Estado
            })
            .ToListAsync(ct);

        // A document without a receiver is labelled "Cliente Contado", and the text search can
        // match that label.
        IEnumerable<ComprobanteResumenDto> resultado = filas.Select(c => new ComprobanteResumenDto(
            c.Id, c.ClaveNumerica.Valor, c.NumeroConsecutivo.Valor, c.TipoComprobante,
            c.ReceptorNombre ?? "Cliente Contado", c.CuentaId, c.CreadoEn, c.TotalComprobante, c.Estado));

        if (conTexto)
        {
            // Trimmed text is matched as a case-insensitive substring of the receiver name, the
            // sequence number or the numeric key.
            var texto = filtro.Texto!.Trim();
            resultado = resultado.Where(c =>
                c.ReceptorNombre.Contains(texto, StringComparison.OrdinalIgnoreCase)
                || c.NumeroConsecutivo.Contains(texto, StringComparison.OrdinalIgnoreCase)
                || c.ClaveNumerica.Contains(texto, StringComparison.OrdinalIgnoreCase));
        }

        // Limite is applied again after the text filter; for example, with Limite 20 and 35
        // matches among 1000 candidates, the 20 newest are returned.
        return [.. resultado.Take(filtro.Limite)];
    }

    /// <summary>
    /// Only invoices and tickets count, and no ordering is applied, so this returns the first such
    /// row the database yields, or null if there are none.
    /// </summary>
    public Task<Ulid?> ObtenerIdPorCuentaAsync(Ulid tenantId, Ulid cuentaId, CancellationToken ct)
        => db.ComprobantesElectronicos
            .Where(c => c.TenantId == tenantId && c.CuentaId == cuentaId
                && (c.TipoComprobante == TipoDocumentoFiscal.Factura || c.TipoComprobante == TipoDocumentoFiscal.Tiquete))
            .Select(c => (Ulid?)c.Id)
            .FirstOrDefaultAsync(ct);

    public Task<bool> ExisteNumeroConsecutivoAsync(Ulid tenantId, NumeroConsecutivo numeroConsecutivo, CancellationToken ct)
        => db.ComprobantesElectronicos.AnyAsync(
            c => c.TenantId == tenantId && c.NumeroConsecutivo == numeroConsecutivo, ct);

    /// <summary>
    /// Sums the credit and debit notes that reference the original numeric key, leaving out only
    /// those rejected by Hacienda, so pending notes are counted too; sums over no rows are zero.
    /// </summary>
    public async Task<AjustesDeComprobante> ObtenerAjustesAsync(Ulid tenantId, string claveNumericaOriginal, CancellationToken ct)
    {
        var aceptados = await db.ComprobantesElectronicos
            .Where(c => c.TenantId == tenantId
                && (c.TipoComprobante == TipoDocumentoFiscal.NotaCredito || c.TipoComprobante == TipoDocumentoFiscal.NotaDebito)
                && c.Estado != EstadoComprobante.RechazadoPorHacienda
                && c.InformacionReferencia != null
                && c.InformacionReferencia.Numero == claveNumericaOriginal)
            .Select(c => new { c.TipoComprobante, TotalComprobante = c.Resumen.TotalComprobante, c.Estado })
            .ToListAsync(ct);

        // The third value is true when at least one of those credit notes has not yet reached
        // Aceptado.
        return new AjustesDeComprobante(
            aceptados.Where(n => n.TipoComprobante == TipoDocumentoFiscal.NotaCredito).Sum(n => n.TotalComprobante),
            aceptados.Where(n => n.TipoComprobante == TipoDocumentoFiscal.NotaDebito).Sum(n => n.TotalComprobante),
            aceptados.Any(n => n.TipoComprobante == TipoDocumentoFiscal.NotaCredito && n.Estado != EstadoComprobante.Aceptado));
    }

    /// <summary>
    /// Synchronous: the entity is only added to the change tracker and is inserted when
    /// GuardarCambiosAsync runs.
    /// </summary>
    public Task AgregarAsync(ComprobanteElectronico comprobante, CancellationToken ct)
    {
        db.ComprobantesElectronicos.Add(comprobante);
        return Task.CompletedTask;
    }

    // Los includes viven en el repositorio y no se repiten en cada handler: los dependientes se
    // guardan por su navegación de colección desde esta entidad
    private static IQueryable<ComprobanteElectronico> ConIncludes(IQueryable<ComprobanteElectronico> consulta)
        => consulta
            .Include(c => c.Lineas)
            .ThenInclude(l => l.ImpuestosAdicionales)
            .Include(c => c.MediosPago);

    /// <summary>
    /// Generated documents are waiting for a signature; they are taken oldest first by creation
    /// time, up to limite.
    /// </summary>
    public async Task<IReadOnlyList<ComprobanteElectronico>> ListarPendientesDeFirmaAsync(Ulid tenantId, int limite, CancellationToken ct)
    {
        // Vencidos primero: el que lleva más tiempo sin firmar sale antes.
        return await ConIncludes(db.ComprobantesElectronicos)
            .Where(c => c.TenantId == tenantId && c.Estado == EstadoComprobante.Generado)
            .OrderBy(c => c.CreadoEn)
            .Take(limite)
            .ToListAsync(ct);
    }

    public async Task<IReadOnlyList<ComprobanteElectronico>> ListarPendientesDeEnvioAsync(
        Ulid tenantId, DateTimeOffset ahora, TimeSpan backoffBase, TimeSpan backoffMaximo, int limite, CancellationToken ct)
    {
        // Vencidos primero; si sobra cupo, se completan con los que están en resolución
        // cuya espera de reintento ya se cumplió.
        var pendientes = await ConIncludes(db.ComprobantesElectronicos)
            .Where(c => c.TenantId == tenantId && c.Estado == EstadoComprobante.Firmado)
            .OrderBy(c => c.CreadoEn)
            .Take(limite)
            .ToListAsync(ct);

        // Signed documents fill the batch first; documents in Error are looked at only when there
        // is still room.
        if (pendientes.Count >= limite) return pendientes;

        // Loads up to 500 Error documents, least recently updated first, then applies the wait in
        // memory after ToListAsync, because CalcularEspera runs as ordinary C#; Error rows beyond
        // those 500 are not considered in this call.
        var enResolucion = (await ConIncludes(db.ComprobantesElectronicos)
            .Where(c => c.TenantId == tenantId && c.Estado == EstadoComprobante.Error)
            .OrderBy(c => c.ActualizadoEn)
            .Take(TopeCandidatosEnError)
            .ToListAsync(ct))
            .Where(c => c.ActualizadoEn + CalcularEspera(c.IntentosTransmision, backoffBase, backoffMaximo) <= ahora)
            .Take(limite - pendientes.Count);

        return [.. pendientes.Concat(enResolucion)];
    }

    // Recalcula la espera de un comprobante: la espera base la primera vez, se duplica con cada
    // intento hasta el techo indicado. El reloj parte de la última actualización de la fila.
    private static TimeSpan CalcularEspera(int intentosTransmision, TimeSpan backoffBase, TimeSpan backoffMaximo)
    {
        // With no attempts recorded, the wait is zero and the document is eligible at once.
        if (intentosTransmision <= 0) return TimeSpan.Zero;
        // For example, with a 30 s base and a 600 s ceiling: attempt 1 waits 30 s, attempt 3 waits
        // 120 s, and attempt 6 would be 960 s, so it is capped at 600 s.
        var segundos = Math.Min(backoffBase.TotalSeconds * Math.Pow(2, intentosTransmision - 1), backoffMaximo.TotalSeconds);
        return TimeSpan.FromSeconds(segundos);
    }

    /// <summary>
    /// Transmitting documents are awaiting Hacienda's answer and are taken by creation time.
    /// </summary>
    public async Task<IReadOnlyList<ComprobanteElectronico>> ListarPendientesDeConsultaAsync(Ulid tenantId, int limite, CancellationToken ct)
    {
        // La consulta a Hacienda no lleva backoff: se toman los transmitidos más antiguos.
        return await ConIncludes(db.ComprobantesElectronicos)
            .Where(c => c.TenantId == tenantId && c.Estado == EstadoComprobante.Transmitiendo)
            .OrderBy(c => c.CreadoEn)
            .Take(limite)
            .ToListAsync(ct);
    }

    /// <summary>
    /// Ordered by last update, so the documents accepted earliest are notified first.
    /// </summary>
    public async Task<IReadOnlyList<ComprobanteElectronico>> ListarAceptadosConNotificacionPendienteAsync(Ulid tenantId, int limite, CancellationToken ct)
    {
        // Llegan aquí los que están ACEPTADOS y todavía sin la notificación encolada.
        return await ConIncludes(db.ComprobantesElectronicos)
            .Where(c => c.TenantId == tenantId && c.Estado == EstadoComprobante.Aceptado && !c.NotificacionEncolada)
            .OrderBy(c => c.ActualizadoEn)
            .Take(limite)
            .ToListAsync(ct);
    }

    /// <summary>
    /// The existence check on the signed XML runs as a SQL subquery filtered by the same tenant,
    /// and results are ordered by transmission time.
    /// </summary>
    public async Task<IReadOnlyList<ComprobanteElectronico>> ListarSinResolverConPlazoVencidoAsync(Ulid tenantId, DateTimeOffset transmitidoAntesDe, int limite, CancellationToken ct)
    {
        // Transmitidos antes del corte y aún sin respuesta, sin aviso enviado, con correo del
        // receptor y con el XML firmado guardado.
        return await db.ComprobantesElectronicos
            .Where(c => c.TenantId == tenantId
                && c.Estado == EstadoComprobante.Transmitiendo
                && !c.NotificacionPorPlazoVencidoEnviada
                && c.TransmitidoEn != null && c.TransmitidoEn < transmitidoAntesDe
                && c.Receptor != null
                && c.Receptor.CorreoElectronico != null && c.Receptor.CorreoElectronico != ""
                && db.XmlsComprobantesFirmados.Any(x => x.TenantId == tenantId && x.ComprobanteElectronicoId == c.Id))
            .OrderBy(c => c.TransmitidoEn)
            .Take(limite)
            .ToListAsync(ct);
    }

    /// <summary>
    /// Persists everything the context tracks, including entities added through AgregarAsync and
    /// changes to loaded aggregates.
    /// </summary>
    public Task GuardarCambiosAsync(CancellationToken ct) => db.SaveChangesAsync(ct);
}
