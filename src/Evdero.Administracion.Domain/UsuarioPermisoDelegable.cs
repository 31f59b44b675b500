using Evdero.SharedKernel;
using ByteAether.Ulid;

namespace Evdero.Administracion.Domain;

/// <summary>
/// Un permiso que el usuario queda autorizado a delegar, entidad propia para que Entity Framework la persista
/// internal porque solo se crea desde Usuario
/// </summary>
public sealed class UsuarioPermisoDelegable : EntidadBase
{
    public Ulid PermisoId { get; private set; }

    /// <summary>
    /// Who defined the delegation, stored as given
    /// </summary>
    public Ulid DefinidoPorUsuarioId { get; private set; }

    /// <summary>
    /// Being delegable grants nothing by itself, effective permissions come only from
    /// UsuarioPermiso adjustments
    /// </summary>
    internal UsuarioPermisoDelegable(Ulid permisoId, Ulid definidoPorUsuarioId) : base()
    {
        PermisoId = permisoId;
        DefinidoPorUsuarioId = definidoPorUsuarioId;
    }

    //Solo para EF
    private UsuarioPermisoDelegable() { }
}
