/*
 * Parameterless query; the tenant comes from the session.
 */
namespace Evdero.Administracion.Application.Features.ListarUsuarios;

public sealed record ListarUsuariosQuery;
