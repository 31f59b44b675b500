namespace Evdero.PuntoDeVenta.Application.Servicios;

/// <summary>
/// Quién opera el POS en esta sesión: su empresa, su sucursal y la caja seleccionada (null si no eligió caja).
/// </summary>
public sealed record OperadorPos(Ulid TenantId, Ulid SucursalId, Ulid UsuarioId, Ulid? CajaId);
