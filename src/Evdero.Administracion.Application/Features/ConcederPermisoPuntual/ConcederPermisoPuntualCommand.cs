namespace Evdero.Administracion.Application.Features.ConcederPermisoPuntual;

/// <summary>Concede un permiso puntual a un usuario.</summary>
public sealed record ConcederPermisoPuntualCommand(Ulid UsuarioId, Ulid PermisoId);
