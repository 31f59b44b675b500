/*
 * Writes an option value on behalf of the system for a tenant named in the command rather than
 * taken from a session. It always works at company level (null branch) and always with the
 * override flag false. It refuses options that need a permission or are Nivel1, validates the
 * serialized value, then follows the same load, create-or-update, audit, save and
 * cache-invalidation sequence as EstablecerValorHandler. UsuarioSistema.Id is recorded as the
 * author.
 */
using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Application.Puertos;
using Evdero.Configuracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Configuracion.Application.Features.EstablecerValorDelSistema;

/// <summary>
/// Fija el valor de una opción en nombre del sistema, sin sesión ni
/// comparar con la plantilla de país.
/// </summary>
public sealed class EstablecerValorDelSistemaHandler
{
    private readonly IDefinicionOpcionRepository _definiciones;
    private readonly IValorConfiguracionRepository _valores;
    private readonly IRegistroCambioRepository _registros;
    private readonly IInvalidadorCacheConfiguracion _cache;
    private readonly TimeProvider _reloj;

    /// <summary>Crea el handler.</summary>
    public EstablecerValorDelSistemaHandler(IDefinicionOpcionRepository definiciones,
        IValorConfiguracionRepository valores, IRegistroCambioRepository registros,
        IInvalidadorCacheConfiguracion cache, TimeProvider reloj)
    {
        _definiciones = definiciones;
        _valores = valores;
        _registros = registros;
        _cache = cache;
        _reloj = reloj;
    }

    /// <summary>Ejecuta el comando.</summary>
    public async Task<Result<ConfiguracionCambiadaEvento>> Handle(EstablecerValorDelSistemaCommand comando,
        CancellationToken ct)
    {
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

        // Las opciones protegidas por permiso o definidas por ley (Nivel 1) no las escribe el sistema.
        if (definicion.PermisoRequerido is not null)
        {
            return Result.Fallido<ConfiguracionCambiadaEvento>(
                "CONFIG.SISTEMA_OPCION_PROTEGIDA",
                $"La opción '{comando.Clave}' requiere el permiso {definicion.PermisoRequerido}: "
                + "solo una persona autorizada puede cambiarla, el sistema no puede escribirla.");
        }

        // Because Nivel1 options are rejected here, no template comparison is needed, and every
        // value this handler writes has esOverrideDeLey false.
        if (definicion.Nivel == NivelConfiguracion.Nivel1)
        {
            return Result.Fallido<ConfiguracionCambiadaEvento>(
                "CONFIG.SISTEMA_OPCION_INMUTABLE_POR_LEY",
                $"La opción '{comando.Clave}' es Nivel 1 (inmutable por ley): solo admite override manual "
                + "por una persona con CONFIG.OVERRIDE_NORMATIVO, nunca un cambio automático del sistema.");
        }

        var validacionTipo = ValidadorValorSerializado.Validar(definicion.TipoDato, comando.ValorSerializado);
        if (validacionTipo.EsFallido)
        {
            return Result.Fallido<ConfiguracionCambiadaEvento>(validacionTipo.Error);
        }

        // The branch argument is always null, so only the company-level row is read or written,
        // and branch overrides of the same option are left as they are.
        var valor = await _valores.ObtenerAsync(comando.TenantId, definicion.Id, null, ct);
        var valorAnterior = valor?.ValorSerializado;

        // Only the text is compared, not the override flag, because this handler never sets that
        // flag. For example, stored "30" with command "30" returns success with no save, no audit
        // record and no cache invalidation.
        if (valor is not null && valor.ValorSerializado == comando.ValorSerializado)
        {
            return Result.Exitoso(
                new ConfiguracionCambiadaEvento(comando.TenantId, null, comando.Clave, false, _reloj.GetUtcNow()));
        }

        // A missing company-level row is created with the system user as author. An existing row
        // is updated with the same author, so the later audit record names the system user either
        // way.
        if (valor is null)
        {
            var nuevo = ValorConfiguracion.Crear(comando.TenantId, null, definicion.Id, comando.ValorSerializado,
                false, UsuarioSistema.Id);

            await _valores.AgregarAsync(nuevo, ct);
        }
        else
        {
            valor.Actualizar(comando.ValorSerializado, false, UsuarioSistema.Id);
        }

        // A single timestamp is shared by the audit record and the returned event.
        var ahora = _reloj.GetUtcNow();
        await _registros.AgregarAsync(
            RegistroCambioConfiguracion.Crear(comando.TenantId, comando.Clave, valorAnterior, comando.ValorSerializado,
                false, UsuarioSistema.Id, ahora), ct);

        // Both repositories are saved before the tenant's cache is invalidated, so a reload after
        // invalidation reads the stored value.
        await _valores.GuardarCambiosAsync(ct);
        await _registros.GuardarCambiosAsync(ct);

        _cache.Invalidar(comando.TenantId);

        return Result.Exitoso(
            new ConfiguracionCambiadaEvento(comando.TenantId, null, comando.Clave, false, ahora));
    }
}
