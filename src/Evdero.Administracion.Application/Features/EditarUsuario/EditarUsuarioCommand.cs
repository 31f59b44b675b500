using Evdero.Administracion.Domain;

namespace Evdero.Administracion.Application.Features.EditarUsuario;

/// <summary>Datos y estado de un usuario.</summary>
public sealed record EditarUsuarioCommand(Ulid UsuarioId, string NombreCompleto, byte[]? FotoPerfil, EstadoUsuario EstadoSeleccionado);
