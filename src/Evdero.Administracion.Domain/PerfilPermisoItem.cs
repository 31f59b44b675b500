using Evdero.SharedKernel;
using ByteAether.Ulid;

namespace Evdero.Administracion.Domain;

/// <summary>
/// Un permiso de una matriz de perfil, entidad propia (no value object) para que Entity Framework lo persista como tabla con id propio
/// internal porque solo se crea desde PerfilPermisos.Crear
/// </summary>
public sealed class PerfilPermisoItem : EntidadBase
{
    public Ulid PermisoId { get; private set; }

    /// <summary>
    /// Uses the parameterless base constructor, so the item Id is not derived from PermisoId
    /// </summary>
    internal PerfilPermisoItem(Ulid permisoId) : base()
    {
        PermisoId = permisoId;
    }


    /// <summary>
    /// Parameterless constructor only for Entity Framework materialization
    /// </summary>
    private PerfilPermisoItem() { }
}
