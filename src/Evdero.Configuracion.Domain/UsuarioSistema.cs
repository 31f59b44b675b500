namespace Evdero.Configuracion.Domain;

/// <summary>
/// El usuario con que se auditan las escrituras que hace el sistema, sin una persona en sesión.
/// </summary>
public static class UsuarioSistema
{
    /// <summary>
    /// Set once when the type is first used, so every read in the process returns the same Id.
    /// </summary>
    public static Ulid Id { get; } = Ulid.New(new byte[16]);
}
