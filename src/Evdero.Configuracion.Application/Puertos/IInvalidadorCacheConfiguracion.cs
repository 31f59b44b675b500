using ByteAether.Ulid;

namespace Evdero.Configuracion.Application.Puertos;

/// <summary>Invalida los valores cacheados de la configuración de un tenant tras una escritura válida.</summary>
public interface IInvalidadorCacheConfiguracion
{
    /// <summary>
    /// Drops only this tenant's entries; other tenants keep theirs.
    /// </summary>
    void Invalidar(Ulid tenantId);

    /// <summary>Invalida los de todos los tenants (p. ej. al importar una plantilla-país).</summary>
    void InvalidarTodo();
}
