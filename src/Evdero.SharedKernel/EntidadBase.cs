namespace Evdero.SharedKernel;

/// <summary>
/// Base de toda entidad persistida: un <see cref="Ulid"/> como identificador, generado al crearla.
/// </summary>
public abstract class EntidadBase
{
    /// <summary>
    /// Each call makes a fresh id; the overload below keeps an existing one.
    /// </summary>
    protected EntidadBase() => Id = Ulid.New();

    protected EntidadBase(Ulid id) => Id = id;

    public Ulid Id { get; protected set; }
}
