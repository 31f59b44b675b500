/*
 * Parameterless query; the handler takes the tenant from the session.
 */
namespace Evdero.Administracion.Application.Features.ListarPerfilesPermisos;

public sealed record ListarPerfilesPermisosQuery;
