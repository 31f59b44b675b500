namespace Evdero.Administracion.Application.Features.AsignarPermisosUsuario;

/// <summary>Reemplaza la matriz de permisos de un usuario y su nombre de rol.</summary>
public sealed record AsignarPermisosUsuarioCommand(Ulid UsuarioId, IReadOnlyCollection<Ulid> PermisoIds, string NombreRolPersonalizado);
