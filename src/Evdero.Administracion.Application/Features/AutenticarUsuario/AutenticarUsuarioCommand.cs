namespace Evdero.Administracion.Application.Features.AutenticarUsuario;

/// <summary>Ingreso con nombre de usuario y PIN; abre la sesión.</summary>
public sealed record AutenticarUsuarioCommand(Ulid TenantId, string NombreUsuario, string Pin, Ulid? TerminalSucursalId = null);
