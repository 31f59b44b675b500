namespace Evdero.Suscripciones.Application.Features.PersistirCuentaVinculada;

using Evdero.SharedKernel;
using Evdero.Suscripciones.Domain;
using Evdero.Suscripciones.Domain.Repositorios;

/// <summary>
/// Construye la fila vinculada desde la identidad verificada y la persiste.
/// </summary>
public sealed class PersistirCuentaVinculadaHandler
{
    private readonly ICuentaVinculadaRepository? cuentas;
    private readonly TimeProvider? reloj;

    /// <summary>
    /// Inicializa el handler.
    /// </summary>
    /// <param name="cuentas">Repositorio de cuentas vinculadas.</param>
    /// <param name="reloj">Proveedor de la hora actual.</param>
    public PersistirCuentaVinculadaHandler(ICuentaVinculadaRepository? cuentas, TimeProvider? reloj)
    {
        this.cuentas = cuentas;
        this.reloj = reloj;
    }

    /// <summary>
    /// Crea la fila vinculada y la persiste.
    /// </summary>
    /// <param name="comando">Comando con la identidad verificada.</param>
    /// <param name="ct">Token de cancelación.</param>
    /// <returns>Resultado: falla si reverifica la regla de negocio.</returns>
    public async Task<Result> Handle(PersistirCuentaVinculadaCommand comando, CancellationToken ct)
    {
        var identidad = comando.Identidad;
        // A non-null IdGoogle selects Vincular, even when it is empty. A null IdGoogle falls back
        // to linking by email through VincularPorCorreo. The clock is read once, in whichever
        // branch runs.
        var resultado = identidad.IdGoogle is not null
            ? CuentaVinculada.Vincular(
                identidad.TenantId,
                identidad.Correo,
                identidad.NombreCuenta,
                identidad.IdGoogle,
                this.reloj!.GetUtcNow(),
                identidad.LicenciaActiva,
                identidad.LicenciaVenceEn,
                identidad.TokenSincronizacion)
            : CuentaVinculada.VincularPorCorreo(
                identidad.TenantId,
                identidad.Correo,
                identidad.NombreCuenta,
                this.reloj!.GetUtcNow(),
                identidad.LicenciaActiva,
                identidad.LicenciaVenceEn,
                identidad.TokenSincronizacion);

        // A failed domain rule returns its error unchanged, and nothing is added or saved.
        if (resultado.EsFallido)
        {
            return Result.Fallido(resultado.Error!);
        }

        // Valor is read only after the failure check. The add comes before the save so the save
        // includes the new row.
        await this.cuentas!.AgregarAsync(resultado.Valor!, ct);
        await this.cuentas.GuardarCambiosAsync(ct);

        return Result.Exitoso();
    }
}
