/*
 * Applies a country template to the tenant in the active session. The country code is normalized,
 * the template in force at the current UTC instant is loaded for it, and the country is stored as
 * the value of the ClavesConfiguracion.Pais option. Then each template value is added only if its
 * option is defined at the per-room level and the tenant has no value for it yet. Every new value,
 * and a changed country, also gets a change-log entry stamped with the same instant. Values and
 * log are saved once at the end, in that order, and the tenant's configuration cache is
 * invalidated only after both saves.
 */
using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Domain.Repositorios;
using Evdero.Configuracion.Application.Puertos;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Configuracion.Application.Features.SeleccionarPais;

public sealed class SeleccionarPaisHandler
{
    private readonly IDefinicionOpcionRepository definiciones;
    private readonly IValorConfiguracionRepository valores;
    private readonly IPlantillaPaisRepository plantillas;
    private readonly IRegistroCambioRepository registros;
    private readonly IInvalidadorCacheConfiguracion cache;
    private readonly IContextoSesion sesion;
    /// <summary>
    /// The time comes from TimeProvider and is read once per call, so template lookup and every log
    /// entry share one instant.
    /// </summary>
    private readonly TimeProvider reloj;

    public SeleccionarPaisHandler(
        IDefinicionOpcionRepository definiciones,
        IValorConfiguracionRepository valores,
        IPlantillaPaisRepository plantillas,
        IRegistroCambioRepository registros,
        IInvalidadorCacheConfiguracion cache,
        IContextoSesion sesion,
        TimeProvider reloj)
    {
        this.definiciones = definiciones;
        this.valores = valores;
        this.plantillas = plantillas;
        this.registros = registros;
        this.cache = cache;
        this.sesion = sesion;
        this.reloj = reloj;
    }

    public async Task<Result<ResumenAplicacionPlantilla>> Handle(SeleccionarPaisCommand comando, CancellationToken ct)
    {
        if (!sesion.HaySesionActiva)
            return Result.Fallido<ResumenAplicacionPlantilla>("CONFIG.SIN_SESION", "No hay una sesión activa.");
        // The null-forgiving reads rely on HaySesionActiva being true here; the early return above
        // guards them.
        var tenantId = sesion.TenantId!.Value;
        var usuarioId = sesion.UsuarioId!.Value;
        var ahora = reloj.GetUtcNow();

        // " ar " becomes "AR"; this same normalized code is used for the template lookup, the
        // stored value and the log.
        var codigoPais = comando.CodigoPais.Trim().ToUpperInvariant();
        var plantilla = await plantillas.ObtenerVigenteAsync(codigoPais, ahora, ct);
        if (plantilla is null)
            return Result.Fallido<ResumenAplicacionPlantilla>("CONFIG.PLANTILLA_NO_ENCONTRADA",
                $"No existe una plantilla-país vigente para '{codigoPais}'.");

        // 1) Fijar el valor de GLOBAL.PAIS, actualizando el existente si lo hay.
        var definicionPais = await definiciones.ObtenerPorClaveAsync(ClavesConfiguracion.Pais, ct);
        // Every failure return comes before any value or log entry is staged, so a failed call
        // writes nothing.
        if (definicionPais is null)
            return Result.Fallido<ResumenAplicacionPlantilla>("CONFIG.OPCION_NO_ENCONTRADA",
                "La opción 'GLOBAL.PAIS' no está sembrada - registrar las definiciones del módulo primero.");
        var valorPais = await valores.ObtenerAsync(tenantId, definicionPais.Id, null, ct);
        // The previous value is captured before Actualizar overwrites it; it is null on a tenant's
        // first selection.
        var paisAnterior = valorPais?.ValorSerializado;
        if (valorPais is null)
            await valores.AgregarAsync(ValorConfiguracion.Crear(
                tenantId, null, definicionPais.Id, codigoPais, esOverrideManualDeLey: false, usuarioId), ct);
        else
            valorPais.Actualizar(codigoPais, false, usuarioId);

        // Re-selecting the same country still rewrites the value but adds no log entry; a first
        // selection logs null to the code.
        if (paisAnterior != codigoPais)
        {
            await registros.AgregarAsync(RegistroCambioConfiguracion.Crear(
                tenantId, ClavesConfiguracion.Pais, paisAnterior, codigoPais,
                fueOverrideDeLey: false, usuarioId, ahora), ct);
        }

        // 2) Los valores de la plantilla: un valor ya existente se conserva. Lo que no tiene
        // definición, o no es una opción por sala, no se escribe: queda contado.
        int aplicados = 0, conservados = 0, sinDefinicion = 0;
        foreach (var valorPlantilla in plantilla.Valores)
        {
            var definicion = await definiciones.ObtenerPorClaveAsync(valorPlantilla.ClaveOpcion, ct);
            // Unknown keys and options at any other level share one counter.
            if (definicion is null ||
                definicion.Nivel != SharedKernel.Configuracion.NivelConfiguracion.PorSala)
            {
                sinDefinicion++;
                continue;
            }

            var existente = await valores.ObtenerAsync(tenantId, definicion.Id, null, ct);
            // A value the tenant already has always wins; the template never overwrites it.
            if (existente is not null)
            {
                conservados++;
                continue;
            }

            await valores.AgregarAsync(ValorConfiguracion.Crear(
                tenantId, null, definicion.Id, valorPlantilla.ValorSerializado,
                esOverrideManualDeLey: false, usuarioId), ct);
            await registros.AgregarAsync(RegistroCambioConfiguracion.Crear(
                tenantId, valorPlantilla.ClaveOpcion, null, valorPlantilla.ValorSerializado,
                fueOverrideDeLey: false, usuarioId, ahora), ct);
            aplicados++;
        }

        // Nothing is persisted before this point. Example: a template with five values, two
        // without a per-room definition, one already set and two new, returns (2, 1, 2).
        await valores.GuardarCambiosAsync(ct);
        await registros.GuardarCambiosAsync(ct);
        cache.Invalidar(tenantId);

        return Result.Exitoso(new ResumenAplicacionPlantilla(aplicados, conservados, sinDefinicion));
    }
}
