namespace Evdero.Administracion.Application.Features.EliminarPerfilPermisos;

/// <summary>Baja de un perfil de permisos.</summary>
public sealed record EliminarPerfilPermisosCommand(Ulid PerfilId);
