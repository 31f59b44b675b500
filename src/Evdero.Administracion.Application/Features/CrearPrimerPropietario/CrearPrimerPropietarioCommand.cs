namespace Evdero.Administracion.Application.Features.CrearPrimerPropietario;

/// <summary>Alta del primer usuario (propietario) de un tenant sin usuarios; abre su sesión.</summary>
public sealed record CrearPrimerPropietarioCommand(Ulid TenantId, string Correo, string NombreCompleto, string Pin, byte[]? FotoPerfil = null, Ulid? TerminalSucursalId = null);
