namespace Evdero.Administracion.Application.Features.VerificarPermisoEnSucursal;

/// <summary>¿Tiene el usuario el permiso en la sucursal?</summary>
public sealed record VerificarPermisoEnSucursalQuery(Ulid UsuarioId, string CodigoPermiso, Ulid SucursalId);
