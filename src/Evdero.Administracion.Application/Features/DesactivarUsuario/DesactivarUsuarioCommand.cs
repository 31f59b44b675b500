namespace Evdero.Administracion.Application.Features.DesactivarUsuario;

/// <summary>Desactiva un usuario.</summary>
public sealed record DesactivarUsuarioCommand(Ulid UsuarioId);
