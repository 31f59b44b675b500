using System.Collections.Concurrent;
using Evdero.Configuracion.Application.Puertos;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Configuracion.Infrastructure.Lectura;

/// <summary>
/// Caché de lectura en memoria, indexada por (TenantId, SucursalId, tipoConfiguración).
/// Estrictamente aislada entre tenants. Invalidable por tenant específico.
/// </summary>
public sealed class CacheConfiguracion : IInvalidadorCacheConfiguracion
{
    /// <summary>
    /// SucursalId is part of the key, so each branch and the tenant-wide context (null) cache
    /// separately.
    /// </summary>
    private readonly ConcurrentDictionary<(ByteAether.Ulid.Ulid TenantId, ByteAether.Ulid.Ulid? SucursalId, Type), object> _entradas = new();

    /// <summary>
    /// Under contention GetOrAdd may run `crear` more than once; only one result is kept.
    /// </summary>
    public object ObtenerOCrear(ContextoConfiguracion contexto, Type tipo, Func<object> crear) =>
        _entradas.GetOrAdd((contexto.TenantId, contexto.SucursalId, tipo), _ => crear());

    public void Invalidar(ByteAether.Ulid.Ulid tenantId)
    {
        // Keys is a snapshot, so removing while looping is allowed.
        foreach (var clave in _entradas.Keys)
            if (clave.TenantId == tenantId)
                _entradas.TryRemove(clave, out _);
    }

    public void InvalidarTodo() => _entradas.Clear();
}
