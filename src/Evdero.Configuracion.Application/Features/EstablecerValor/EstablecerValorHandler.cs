/*
 * Validates and applies one user's change to a configuration option for the session's tenant,
 * either at company level or as a branch (sucursal) override. Handle runs a fixed chain of checks:
 * session, option existence and obsolescence, scope, data type, required permission, and for
 * Nivel1 options a comparison with the country template. The first check that fails returns a
 * failed Result and nothing is written. Only after every check passes does it load the stored
 * value, create or update it, append an audit record, save both repositories and invalidate the
 * tenant's cache.
 */
using Evdero.Configuracion.Application.Servicios;
using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Application.Puertos;
using Evdero.Configuracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Configuracion.Application.Features.EstablecerValor;

/// <summary>Establece o sobreescribe el valor de una opción, con permiso y registro de auditoría.</summary>
public sealed class EstablecerValorHandler
{
    private readonly IDefinicionOpcionRepository _definiciones;
    private readonly IValorConfiguracionRepository _valores;
    private readonly IRegistroCambioRepository _registros;
    private readonly ServicioPlantillaPais _plantillaPais;
    private readonly IVerificadorPermisos _verificadorPermisos;
    private readonly IInvalidadorCacheConfiguracion _cache;
    private readonly IContextoSesion _sesion;
    private readonly TimeProvider _reloj;

    /// <summary>Crea el handler.</summary>
    public EstablecerValorHandler(IDefinicionOpcionRepository definiciones, IValorConfiguracionRepository valores,
        IRegistroCambioRepository registros, ServicioPlantillaPais plantillaPais,
        IVerificadorPermisos verificadorPermisos, IInvalidadorCacheConfiguracion cache, IContextoSesion sesion,
        TimeProvider reloj)
    {
        _definiciones = definiciones;
        _valores = valores;
        _registros = registros;
        _plantillaPais = plantillaPais;
        _verificadorPermisos = verificadorPermisos;
        _cache = cache;
        _sesion = sesion;
        _reloj = reloj;
    }

    /// <summary>Ejecuta el comando.</summary>
    public async Task<Result<ConfiguracionCambiadaEvento>> Handle(EstablecerValorCommand comando,
        CancellationToken ct)
    {
        // This check must stay first, because the next lines read TenantId and UsuarioId with the
        // null-forgiving operator and call Value, relying on an active session.
        if (!_sesion.HaySesionActiva)
        {
            return Result.Fallido<ConfiguracionCambiadaEvento>("CONFIG.SIN_SESION",
                "No hay una sesión activa.");
        }

        var tenantId = _sesion.TenantId!.Value;
        var usuarioId = _sesion.UsuarioId!.Value;

        var definicion = await _definiciones.ObtenerPorClaveAsync(comando.Clave, ct);
        if (definicion is null)
        {
            return Result.Fallido<ConfiguracionCambiadaEvento>("CONFIG.OPCION_NO_ENCONTRADA",
                $"No existe una opción con la clave '{comando.Clave}'.");
        }

        if (definicion.EsObsoleta)
        {
            return Result.Fallido<ConfiguracionCambiadaEvento>("CONFIG.OPCION_OBSOLETA",
                $"La opción '{comando.Clave}' está descontinuada.");
        }

        // Un override de sucursal solo es válido sobre opciones de alcance Sucursal.
        if (comando.SucursalId is not null && definicion.Alcance != AlcanceOpcion.Sucursal)
        {
            return Result.Fallido<ConfiguracionCambiadaEvento>("CONFIG.ALCANCE_INVALIDO",
                $"La opción '{comando.Clave}' es de alcance Empresa: no admite sobrescritura por sucursal.");
        }

        // Una opción de alcance Sucursal protegida por permiso exige indicar la sucursal.
        if (comando.SucursalId is null
            && definicion.Alcance == AlcanceOpcion.Sucursal
            && definicion.PermisoRequerido is not null)
        {
            return Result.Fallido<ConfiguracionCambiadaEvento>(
                "CONFIG.ALCANCE_INVALIDO",
                $"La opción '{comando.Clave}' es de alcance Sucursal y está protegida por un permiso: "
                + "hay que indicar a qué sucursal aplica, no se puede fijar un valor de empresa.");
        }

        // El valor serializado debe ser válido para el tipo de dato de la opción.
        var validacionTipo = ValidadorValorSerializado.Validar(definicion.TipoDato, comando.ValorSerializado);
        if (validacionTipo.EsFallido)
        {
            return Result.Fallido<ConfiguracionCambiadaEvento>(validacionTipo.Error);
        }

        // Verificación del permiso requerido, en la sucursal cuando aplica.
        var tienePermiso = definicion.PermisoRequerido is null;
        if (!tienePermiso)
        {
            // The branch-level permission call is used only when a branch is given and the option
            // is Sucursal-scoped. After the scope checks above, a non-null SucursalId already
            // implies Sucursal scope. The company-wide call therefore covers, for example, an
            // Empresa option that requires a permission and is set without a branch.
            tienePermiso = comando.SucursalId is not null
                           && definicion.Alcance == AlcanceOpcion.Sucursal
                ? await _verificadorPermisos
                    .TienePermisoEnSucursalAsync(usuarioId, definicion.PermisoRequerido!, comando.SucursalId.Value, ct)
                : await _verificadorPermisos.TienePermisoAsync(usuarioId, definicion.PermisoRequerido!, ct);
        }

        if (!tienePermiso)
        {
            return Result.Fallido<ConfiguracionCambiadaEvento>("CONFIG.PERMISO_DENEGADO",
                $"Se requiere el permiso {definicion.PermisoRequerido}.");
        }

        // esOverrideDeLey marks a Nivel1 value that differs from the country template. It stays
        // false for every other level, and for a Nivel1 value that equals the template.
        var esOverrideDeLey = false;
        if (definicion.Nivel == NivelConfiguracion.Nivel1)
        {
            var valorDePlantilla = await _plantillaPais.ObtenerValorDePlantillaAsync(tenantId, comando.Clave, ct);
            // A missing template entry (null) also counts as a difference, so any value then needs
            // PermiteOverrideManual plus CONFIG.OVERRIDE_NORMATIVO. Comparison is ordinal string
            // equality, so "16" and "16.0" differ. Setting exactly the template text needs
            // neither.
            if (valorDePlantilla is null || valorDePlantilla != comando.ValorSerializado)
            {
                if (!definicion.PermiteOverrideManual)
                {
                    return Result.Fallido<ConfiguracionCambiadaEvento>("CONFIG.OPCION_BLOQUEADA_POR_LEY",
                        $"La opción '{comando.Clave}' está definida por ley y no admite override manual.");
                }

                if (!await _verificadorPermisos.TienePermisoAsync(usuarioId, "CONFIG.OVERRIDE_NORMATIVO", ct))
                {
                    return Result.Fallido<ConfiguracionCambiadaEvento>(
                        "CONFIG.OVERRIDE_REQUIERE_PERMISO",
                        "Modificar un valor definido por ley requiere el permiso "
                        + "CONFIG.OVERRIDE_NORMATIVO. El cambio queda bajo "
                        + "responsabilidad de quien lo realiza y se audita.");
                }

                esOverrideDeLey = true;
            }
        }

        // A null SucursalId reads the company-level row for this tenant and option. valorAnterior
        // captures the old text here, before Actualizar overwrites it, so the audit record can
        // show it.
        var valor = await _valores.ObtenerAsync(tenantId, definicion.Id, comando.SucursalId, ct);
        var valorAnterior = valor?.ValorSerializado;

        // The origin flag is compared too. For example, if the stored "21" was flagged as an
        // override and the template now says "21", esOverrideDeLey is false, so this branch is
        // skipped and the row is rewritten to clear the flag and audited.
        if (valor is not null
            && valor.ValorSerializado == comando.ValorSerializado
            && valor.EsOverrideManualDeLey == esOverrideDeLey)
        {
            // Mismo valor y mismo origen: nada que persistir, pero sí un resultado de éxito.
            return Result.Exitoso(
                new ConfiguracionCambiadaEvento(tenantId, comando.SucursalId, comando.Clave, esOverrideDeLey,
                    _reloj.GetUtcNow()));
        }

        // A missing row is created and registered with AgregarAsync. An existing row is changed
        // through Actualizar with no further repository call before the saves below.
        if (valor is null)
        {
            var nuevo = ValorConfiguracion.Crear(tenantId, comando.SucursalId, definicion.Id, comando.ValorSerializado,
                esOverrideDeLey, usuarioId);

            await _valores.AgregarAsync(nuevo, ct);
        }
        else
        {
            valor.Actualizar(comando.ValorSerializado, esOverrideDeLey, usuarioId);
        }

        // One timestamp is taken so that the audit record and the returned event carry the same
        // instant.
        var ahora = _reloj.GetUtcNow();
        await _registros.AgregarAsync(
            RegistroCambioConfiguracion.Crear(tenantId, comando.Clave, valorAnterior, comando.ValorSerializado,
                esOverrideDeLey, usuarioId, ahora), ct);

        // The value is saved before the audit record, and the tenant cache is invalidated only
        // after both saves complete. The no-op path above skips saving, auditing and invalidation.
        await _valores.GuardarCambiosAsync(ct);
        await _registros.GuardarCambiosAsync(ct);

        // Invalidación inmediata de la caché del tenant.
        _cache.Invalidar(tenantId);

        return Result.Exitoso(new ConfiguracionCambiadaEvento(tenantId, comando.SucursalId, comando.Clave,
            esOverrideDeLey, ahora));
    }
}
