namespace Evdero.Administracion.Application.Features.AutorizarSupervisor;

/// <summary>Credenciales de un supervisor y el permiso que debe tener; no abre sesión.</summary>
public sealed record AutorizarSupervisorCommand(Ulid TenantId, string NombreUsuario, string Pin, string CodigoPermiso);
