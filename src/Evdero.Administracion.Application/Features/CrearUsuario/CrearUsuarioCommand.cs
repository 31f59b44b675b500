using Evdero.Administracion.Domain;

namespace Evdero.Administracion.Application.Features.CrearUsuario;

/// <summary>Alta de un usuario de nivel de autoridad inferior al del ejecutor.</summary>
public sealed record CrearUsuarioCommand(string NombreUsuario, string NombreCompleto, string Pin, int NivelAutoridad, EstadoUsuario? EstadoDeseado = null, Ulid? SucursalPrincipalId = null, byte[]? FotoPerfil = null);
