namespace Evdero.Administracion.Application.Features.CrearPerfilPermisos;

/// <summary>Perfil reutilizable de permisos.</summary>
public sealed record CrearPerfilPermisosCommand(string Nombre, IReadOnlyCollection<Ulid> PermisoIds);
