namespace Evdero.Administracion.Application.Features.ListarPerfilesPermisos;

/// <summary>Un perfil de permisos de la empresa.</summary>
public sealed record PerfilPermisosDto(Ulid Id, string Nombre, int CantidadPermisos, IReadOnlyList<Ulid> PermisoIds);
