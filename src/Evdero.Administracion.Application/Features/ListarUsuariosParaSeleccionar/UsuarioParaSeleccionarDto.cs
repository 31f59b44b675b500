namespace Evdero.Administracion.Application.Features.ListarUsuariosParaSeleccionar;

/// <summary>Un usuario elegible en la pantalla de ingreso.</summary>
public sealed record UsuarioParaSeleccionarDto(Ulid Id, string NombreCompleto, byte[]? FotoPerfil, Ulid? SucursalPrincipalId);
