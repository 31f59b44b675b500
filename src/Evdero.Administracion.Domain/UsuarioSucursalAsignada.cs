using Evdero.SharedKernel;
using ByteAether.Ulid;

namespace Evdero.Administracion.Domain;

/// <summary>
/// Una sucursal asignada a un usuario
/// internal porque solo se crea mediante el agregado Usuario
/// </summary>
public sealed class UsuarioSucursalAsignada : EntidadBase
{
    public Ulid SucursalId { get; private set; }
    /// <summary>
    /// Who made the assignment, stored as given
    /// </summary>
    public Ulid AsignadoPorUsuarioId { get; private set; }

    /// <summary>
    /// internal limits creation to this assembly, Entity Framework uses the private constructor
    /// when loading
    /// </summary>
    internal UsuarioSucursalAsignada(Ulid sucursalId, Ulid asignadoPorUsuarioId) : base()
    {
        SucursalId = sucursalId;
        AsignadoPorUsuarioId = asignadoPorUsuarioId;
    }

    //para EF
    private UsuarioSucursalAsignada() { }
}
