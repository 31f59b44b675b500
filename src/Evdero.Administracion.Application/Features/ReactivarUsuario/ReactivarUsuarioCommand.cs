namespace Evdero.Administracion.Application.Features.ReactivarUsuario;

/// <summary>Reactiva un usuario.</summary>
public sealed record ReactivarUsuarioCommand(Ulid UsuarioId);
