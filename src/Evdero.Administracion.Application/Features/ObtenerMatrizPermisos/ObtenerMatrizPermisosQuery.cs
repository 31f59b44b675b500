namespace Evdero.Administracion.Application.Features.ObtenerMatrizPermisos;

/// <summary>Matriz de permisos de un usuario.</summary>
public sealed record ObtenerMatrizPermisosQuery(Ulid UsuarioId);
