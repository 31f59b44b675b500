/*
 * Writes the current country template's values into the tenant's Level 1 options, for the keys the
 * user confirmed. After checking the session, it loads the tenant's current template through
 * ServicioPlantillaPais. For each confirmed key it checks that the key is in the template and has
 * a GlobalParametrica definition, then creates or updates the tenant-wide value and stages a
 * change record. Values are saved before change records, and the tenant's configuration cache is
 * invalidated last so later reads see the saved values. The result carries how many keys actually
 * changed.
 */
using Evdero.Configuracion.Application.Puertos;
using Evdero.Configuracion.Application.Servicios;
using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Configuracion.Application.Features.AplicarActualizacionPlantilla;

public sealed class AplicarActualizacionPlantillaHandler
{
    private readonly IDefinicionOpcionRepository _definiciones;
    private readonly IValorConfiguracionRepository _valores;
    private readonly IRegistroCambioRepository _registros;
    private readonly ServicioPlantillaPais _plantillaPais;
    private readonly IInvalidadorCacheConfiguracion _cache;
    private readonly IContextoSesion _sesion;
    private readonly TimeProvider _reloj;

    public AplicarActualizacionPlantillaHandler(
        IDefinicionOpcionRepository definiciones,
        IValorConfiguracionRepository valores,
        IRegistroCambioRepository registros,
        ServicioPlantillaPais plantillaPais,
        IInvalidadorCacheConfiguracion cache,
        IContextoSesion sesion,
        TimeProvider reloj)
    {
        _definiciones = definiciones;
        _valores = valores;
        _registros = registros;
        _plantillaPais = plantillaPais;
        _cache = cache;
        _sesion = sesion;
        _reloj = reloj;
    }

    public async Task<Result<ResumenActualizacionPlantilla>> Handle(AplicarActualizacionPlantillaCommand comando, CancellationToken ct)
    {
        // Without an active session there is no tenant or user, and both are dereferenced right
        // below.
        if (!_sesion.HaySesionActiva)
        {
            return Result.Fallido<ResumenActualizacionPlantilla>("CONFIG.SIN_SESION", "No hay una sesión activa.");
        }

        var tenantId = _sesion.TenantId!.Value;
        var usuarioId = _sesion.UsuarioId!.Value;
        var plantilla = await _plantillaPais.ObtenerPlantillaVigenteDelTenantAsync(tenantId, ct);
        if (plantilla is null)
        {
            return Result.Fallido<ResumenActualizacionPlantilla>("CONFIG.SIN_PAIS_SELECCIONADO", "El tenant no tiene país seleccionado o no hay plantilla vigente para su país.");
        }

        // One timestamp is taken up front, so every change record from this call carries the same
        // time.
        var ahora = _reloj.GetUtcNow();
        var actualizados = 0;

        // Distinct makes a key confirmed twice produce a single write and a single change record.
        // For confirmed keys [A, A, B], only A and B are processed.
        foreach (var clave in comando.ClavesConfirmadas.Distinct())
        {
            var valorPlantilla = plantilla.Valores.FirstOrDefault(v => v.ClaveOpcion == clave);
            if (valorPlantilla is null)
            {
                // Any key outside the template aborts the whole command. This return comes before
                // the save calls below, so this handler saves nothing for keys handled earlier in
                // the loop.
                return Result.Fallido<ResumenActualizacionPlantilla>("CONFIG.CLAVE_FUERA_DE_PLANTILLA", $"La plantilla vigente no define la clave '{clave}'.");
            }

            var definicion = await _definiciones.ObtenerPorClaveAsync(clave, ct);
            // Only GlobalParametrica (Level 1) options may be overwritten from the template. A
            // missing definition and a definition at another level fail with the same error.
            if (definicion is null || definicion.Nivel != NivelConfiguracion.GlobalParametrica)
            {
                return Result.Fallido<ResumenActualizacionPlantilla>("CONFIG.OPCION_NO_ENCONTRADA", $"La clave '{clave}' no tiene definición Nivel 1 sembrada.");
            }

            // Passing sucursalId as null selects the tenant-wide value, not a branch-level one.
            var valorActual = await _valores.ObtenerAsync(tenantId, definicion.Id, sucursalId: null, ct);
            // A value already equal to the template is skipped: it gets no write and no change
            // record, and it is not counted. With keys A and B where only B differs, the summary
            // reports 1.
            if (valorActual?.ValorSerializado == valorPlantilla.ValorSerializado)
            {
                continue;
            }

            var valorAnterior = valorActual?.ValorSerializado;
            // Both branches pass esOverrideManualDeLey as false, so applying the template clears
            // any earlier manual override of the law value.
            if (valorActual is null)
            {
                await _valores.AgregarAsync(ValorConfiguracion.Crear(tenantId, null, definicion.Id, valorPlantilla.ValorSerializado, esOverrideManualDeLey: false, actualizadoPorUsuarioId: usuarioId), ct);
            }
            else
            {
                valorActual.Actualizar(valorPlantilla.ValorSerializado, esOverrideManualDeLey: false, usuarioId);
            }

            // valorAnterior is null when the option had no value before, and the record keeps that
            // null as the old value.
            await _registros.AgregarAsync(RegistroCambioConfiguracion.Crear(tenantId, clave, valorAnterior, valorPlantilla.ValorSerializado, fueOverrideDeLey: false, usuarioId, ahora), ct);
            actualizados++;
        }

        // Values and change records are saved through separate repositories, values first. The
        // cache is invalidated even when no key changed.
        await _valores.GuardarCambiosAsync(ct);
        await _registros.GuardarCambiosAsync(ct);
        _cache.Invalidar(tenantId);

        return Result.Exitoso<ResumenActualizacionPlantilla>(new ResumenActualizacionPlantilla(actualizados));
    }
}
