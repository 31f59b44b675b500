namespace Evdero.Administracion.Application.Features.ActualizarMiPerfil;

/// <summary>Nombre y foto propios del usuario de la sesión.</summary>
public sealed record ActualizarMiPerfilCommand(string NombreCompleto, byte[]? FotoPerfil);
