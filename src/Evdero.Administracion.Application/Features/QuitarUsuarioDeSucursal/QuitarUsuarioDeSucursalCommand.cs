namespace Evdero.Administracion.Application.Features.QuitarUsuarioDeSucursal;

/// <summary>Quita una sucursal a un usuario.</summary>
public sealed record QuitarUsuarioDeSucursalCommand(Ulid UsuarioId, Ulid SucursalId);
