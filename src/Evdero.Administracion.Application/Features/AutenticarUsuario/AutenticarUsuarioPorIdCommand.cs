namespace Evdero.Administracion.Application.Features.AutenticarUsuario;

/// <summary>Ingreso con el usuario elegido de la lista y su PIN; abre la sesión.</summary>
public sealed record AutenticarUsuarioPorIdCommand(Ulid TenantId, Ulid UsuarioId, string Pin, Ulid? TerminalSucursalId = null);
