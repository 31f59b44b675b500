namespace Evdero.Administracion.Application.Features.AutenticarUsuario;

/// <summary>El usuario con que quedó abierta la sesión.</summary>
public sealed record UsuarioAutenticadoDto(Ulid UsuarioId, string NombreCompleto, int NivelAutoridad, string NombreRolPersonalizado, byte[]? FotoPerfil);
