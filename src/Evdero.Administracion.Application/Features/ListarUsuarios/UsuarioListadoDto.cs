using Evdero.Administracion.Domain;

namespace Evdero.Administracion.Application.Features.ListarUsuarios;

/// <summary>Un usuario de la empresa, para su administración.</summary>
public sealed record UsuarioListadoDto(Ulid Id, string NombreUsuario, string NombreCompleto, EstadoUsuario Estado, EstadoUsuario? EstadoDeseado, string NombreRolPersonalizado, int NivelAutoridad, Ulid? SucursalPrincipalId);
