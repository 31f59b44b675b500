/*
 * Lists, without writing anything, where the tenant's Level 1 values differ from the current
 * country template. For each template entry it looks up the option definition and the tenant-wide
 * value. Entries with no GlobalParametrica definition are skipped silently, whereas
 * AplicarActualizacionPlantillaHandler fails on them. Each difference carries the current value
 * (null when missing), the template value, and whether the current value was a manual override of
 * the law.
 */
using Evdero.Configuracion.Application.Servicios;
using Evdero.Configuracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Configuracion.Application.Features.DetectarDiferenciasPlantilla;

public sealed class DetectarDiferenciasPlantillaHandler
{
    private readonly IDefinicionOpcionRepository _definiciones;
    private readonly IValorConfiguracionRepository _valores;
    private readonly ServicioPlantillaPais _plantillaPais;
    private readonly IContextoSesion _sesion;

    public DetectarDiferenciasPlantillaHandler(
        IDefinicionOpcionRepository definiciones,
        IValorConfiguracionRepository valores,
        ServicioPlantillaPais plantillaPais,
        IContextoSesion sesion)
    {
        _definiciones = definiciones;
        _valores = valores;
        _plantillaPais = plantillaPais;
        _sesion = sesion;
    }

    public async Task<Result<IReadOnlyList<DiferenciaPlantilla>>> Handle(CancellationToken ct)
    {
        if (!_sesion.HaySesionActiva)
        {
            return Result.Fallido<IReadOnlyList<DiferenciaPlantilla>>("CONFIG.SIN_SESION", "No hay una sesión activa.");
        }

        var tenantId = _sesion.TenantId!.Value;
        var plantilla = await _plantillaPais.ObtenerPlantillaVigenteDelTenantAsync(tenantId, ct);
        if (plantilla is null)
        {
            return Result.Fallido<IReadOnlyList<DiferenciaPlantilla>>("CONFIG.SIN_PAIS_SELECCIONADO", "El tenant no tiene país seleccionado o no hay plantilla vigente para su país.");
        }

        var diferencias = new List<DiferenciaPlantilla>();
        foreach (var valorPlantilla in plantilla.Valores)
        {
            var definicion = await _definiciones.ObtenerPorClaveAsync(valorPlantilla.ClaveOpcion, ct);
            // Template keys without a seeded Level 1 definition cannot be applied, so they are
            // left out of the list rather than reported.
            if (definicion is null || definicion.Nivel != NivelConfiguracion.GlobalParametrica)
            {
                continue;
            }

            var valorActual = await _valores.ObtenerAsync(tenantId, definicion.Id, sucursalId: null, ct);
            // A missing tenant-wide value counts as a difference. The list comes back empty when
            // every value already matches the template.
            if (valorActual is null || valorActual.ValorSerializado != valorPlantilla.ValorSerializado)
            {
                // The override flag falls back to false when there is no current value.
                diferencias.Add(new DiferenciaPlantilla(
                    valorPlantilla.ClaveOpcion,
                    valorActual?.ValorSerializado,
                    valorPlantilla.ValorSerializado,
                    valorActual?.EsOverrideManualDeLey ?? false));
            }
        }

        return Result.Exitoso<IReadOnlyList<DiferenciaPlantilla>>(diferencias);
    }
}
