namespace Evdero.Administracion.Application.Features.RevocarPermisoPuntual;

/// <summary>Revoca un permiso puntual a un usuario.</summary>
public sealed record RevocarPermisoPuntualCommand(Ulid UsuarioId, Ulid PermisoId);
