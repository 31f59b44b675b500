namespace Evdero.Suscripciones.Application.Features.ObtenerCuentaVinculada;

using Evdero.Suscripciones.Domain.Repositorios;

/// <summary>
/// Obtiene la cuenta vinculada de un tenant y la mapea a su DTO de lectura.
/// </summary>
public sealed class ObtenerCuentaVinculadaHandler
{
    private readonly ICuentaVinculadaRepository? cuentas;

    /// <summary>
    /// Inicializa el handler.
    /// </summary>
    /// <param name="cuentas">Repositorio de cuentas vinculadas.</param>
    public ObtenerCuentaVinculadaHandler(ICuentaVinculadaRepository? cuentas)
    {
        this.cuentas = cuentas;
    }

    /// <summary>
    /// Ejecuta la consulta.
    /// </summary>
    /// <param name="consulta">Consulta con el identificador del tenant.</param>
    /// <param name="ct">Token de cancelación.</param>
    /// <returns>El DTO, o <see langword="null"/> si el tenant no tiene cuenta vinculada.</returns>
    public async Task<CuentaVinculadaDto?> Handle(ObtenerCuentaVinculadaQuery consulta, CancellationToken ct)
    {
        // Unlike unlinking, this read does not check for an active session.
        var cuenta = await this.cuentas!.ObtenerPorTenantAsync(consulta.TenantId, ct);

        // A missing account yields null rather than a failed Result. Fields are passed by
        // position, so reordering them can swap same-typed values without a compile error.
        return cuenta is null
            ? null
            : new CuentaVinculadaDto(
                cuenta.Correo,
                cuenta.NombreCuenta,
                cuenta.LicenciaActiva,
                cuenta.FechaVencimientoLicencia,
                cuenta.TokenSincronizacion);
    }
}
