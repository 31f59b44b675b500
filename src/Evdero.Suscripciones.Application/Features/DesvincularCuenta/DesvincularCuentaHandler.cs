namespace Evdero.Suscripciones.Application.Features.DesvincularCuenta;

using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;
using Evdero.Suscripciones.Domain.Repositorios;

/// <summary>
/// Elimina la cuenta vinculada del tenant actual y persiste el cambio.
/// </summary>
public sealed class DesvincularCuentaHandler
{
    private readonly ICuentaVinculadaRepository? cuentas;
    private readonly IContextoSesion? sesion;

    /// <summary>
    /// Inicializa el handler.
    /// </summary>
    /// <param name="cuentas">Repositorio de cuentas vinculadas.</param>
    /// <param name="sesion">Contexto de sesión, para verificar que hay sesión activa.</param>
    public DesvincularCuentaHandler(ICuentaVinculadaRepository? cuentas, IContextoSesion? sesion)
    {
        this.cuentas = cuentas;
        this.sesion = sesion;
    }

    /// <summary>
    /// Ejecuta el comando.
    /// </summary>
    /// <param name="comando">Comando con el identificador del tenant.</param>
    /// <param name="ct">Token de cancelación.</param>
    /// <returns>Resultado de la operación.</returns>
    public async Task<Result> Handle(DesvincularCuentaCommand comando, CancellationToken ct)
    {
        // Checked first, so without an active session the repository is never queried and nothing
        // is removed.
        if (!this.sesion!.HaySesionActiva)
        {
            return Result.Fallido("SUSCRIPCIONES.SIN_SESION", "No hay una sesión activa.");
        }

        var cuenta = await this.cuentas!.ObtenerPorTenantAsync(comando.TenantId, ct);

        // A tenant with no linked account is reported as a failure, so a repeated unlink call
        // fails instead of succeeding silently.
        if (cuenta is null)
        {
            return Result.Fallido(
                "SUSCRIPCIONES.SIN_CUENTA_VINCULADA",
                "Este equipo no tiene ninguna cuenta vinculada.");
        }

        // Removal comes before the save so that GuardarCambiosAsync persists it.
        await this.cuentas.EliminarAsync(cuenta, ct);
        await this.cuentas.GuardarCambiosAsync(ct);

        return Result.Exitoso();
    }
}
