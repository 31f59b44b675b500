namespace Evdero.Administracion.Application.Features.AsignarUsuarioASucursal;

/// <summary>Asigna una sucursal a un usuario.</summary>
public sealed record AsignarUsuarioASucursalCommand(Ulid UsuarioId, Ulid SucursalId);
