using Evdero.SharedKernel;
using ByteAether.Ulid;

namespace Evdero.Administracion.Domain;

/// <summary>
/// Un ajuste puntual sobre un permiso
/// internal porque solo se crea desde Usuario
/// </summary>
public sealed class UsuarioPermiso : EntidadBase
{
    public Ulid PermisoId { get; private set; }
    public TipoAjustePermiso Tipo { get; private set; }
    /// <summary>
    /// Who made the adjustment, stored as given without any check
    /// </summary>
    public Ulid OtorgadoPorUsuarioId { get; private set; }

    /// <summary>
    /// Tipo is stored unchecked, and CalculadoraPermisosEfectivos treats anything except Concesion
    /// as a revocation
    /// </summary>
    internal UsuarioPermiso(Ulid permisoId, TipoAjustePermiso tipo, Ulid otorgadoPorUsuarioId) : base()
    {
        PermisoId = permisoId;
        Tipo = tipo;
        OtorgadoPorUsuarioId = otorgadoPorUsuarioId;
    }

    //Para Entity Framework
    private UsuarioPermiso() { }
}
