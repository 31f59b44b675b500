/*
 * Removes a branch's override of a configuration option for the current session's tenant, so the
 * branch falls back to the company-level value. The handler checks the session, finds the option
 * definition by key, checks a permission when the definition names one, and loads the branch
 * override. Any failed check returns a failed Result with a code and writes nothing. After that it
 * deletes the override, logs a change record, saves both repositories, clears the tenant's cache
 * and returns an event.
 */
using Evdero.Configuracion.Application.Puertos;
using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Configuracion.Application.Features.QuitarSobrescrituraSucursal;

public sealed class QuitarSobrescrituraSucursalHandler
{
    private readonly IDefinicionOpcionRepository definiciones;
    private readonly IValorConfiguracionRepository valores;
    private readonly IRegistroCambioRepository registros;
    private readonly IVerificadorPermisos verificadorPermisos;
    private readonly IInvalidadorCacheConfiguracion cache;
    private readonly IContextoSesion sesion;
    private readonly TimeProvider reloj;

    public QuitarSobrescrituraSucursalHandler(
        IDefinicionOpcionRepository definiciones,
        IValorConfiguracionRepository valores,
        IRegistroCambioRepository registros,
        IVerificadorPermisos verificadorPermisos,
        IInvalidadorCacheConfiguracion cache,
        IContextoSesion sesion,
        TimeProvider reloj)
    {
        this.definiciones = definiciones;
        this.valores = valores;
        this.registros = registros;
        this.verificadorPermisos = verificadorPermisos;
        this.cache = cache;
        this.sesion = sesion;
        this.reloj = reloj;
    }

    public async Task<Result<ConfiguracionCambiadaEvento>> Handle(QuitarSobrescrituraSucursalCommand comando, CancellationToken ct)
    {
        // This check must run first, because TenantId and UsuarioId are read below with the
        // null-forgiving operator.
        if (!sesion.HaySesionActiva)
        {
            return Result.Fallido<ConfiguracionCambiadaEvento>("CONFIG.SIN_SESION", "No hay una sesión activa.");
        }

        var tenantId = sesion.TenantId!.Value;
        var usuarioId = sesion.UsuarioId!.Value;

        var definicion = await definiciones.ObtenerPorClaveAsync(comando.Clave, ct);
        if (definicion is null)
        {
            return Result.Fallido<ConfiguracionCambiadaEvento>("CONFIG.OPCION_NO_ENCONTRADA", $"No existe una opción con la clave '{comando.Clave}'.");
        }

        // Options with no PermisoRequerido skip the check; the && short-circuit means the verifier
        // is only called when a permission is named.
        if (definicion.PermisoRequerido is not null && !await verificadorPermisos.TienePermisoAsync(usuarioId, definicion.PermisoRequerido, ct))
        {
            return Result.Fallido<ConfiguracionCambiadaEvento>("CONFIG.PERMISO_DENEGADO", $"Se requiere el permiso {definicion.PermisoRequerido}.");
        }

        // Passing comando.SucursalId selects the branch row; the same call with null, just below,
        // selects the company-level row.
        var sobrescritura = await valores.ObtenerAsync(tenantId, definicion.Id, comando.SucursalId, ct);
        if (sobrescritura is null)
        {
            return Result.Fallido<ConfiguracionCambiadaEvento>("CONFIG.SOBRESCRITURA_NO_EXISTE", $"La sucursal no tiene una sobrescritura de '{comando.Clave}'.");
        }

        // El valor de empresa queda como valor nuevo en el registro (para auditoría).
        var valorEmpresa = await valores.ObtenerAsync(tenantId, definicion.Id, null, ct);

        await valores.EliminarAsync(sobrescritura, ct);
        // The time is read once, so the change record and the returned event carry the same
        // instant.
        var ahora = reloj.GetUtcNow();
        // The old value is the override's serialized value; the new value is the company value, or
        // an empty string when the company has no row.
        await registros.AgregarAsync(RegistroCambioConfiguracion.Crear(
            tenantId, comando.Clave,
            sobrescritura.ValorSerializado,
            valorEmpresa?.ValorSerializado ?? string.Empty,
            false, usuarioId, ahora), ct);
        // The value store is saved before the change log, in two separate calls.
        await valores.GuardarCambiosAsync(ct);
        await registros.GuardarCambiosAsync(ct);

        // Runs only after both saves, and clears the whole tenant's cache, not just this branch or
        // key.
        cache.Invalidar(tenantId);
        return Result.Exitoso(new ConfiguracionCambiadaEvento(tenantId, comando.SucursalId, comando.Clave, false, ahora));
    }
}
