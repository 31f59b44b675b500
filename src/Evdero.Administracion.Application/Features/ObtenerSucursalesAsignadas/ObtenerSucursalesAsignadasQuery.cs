namespace Evdero.Administracion.Application.Features.ObtenerSucursalesAsignadas;

/// <summary>Sucursales asignadas a un usuario.</summary>
public sealed record ObtenerSucursalesAsignadasQuery(Ulid UsuarioId);
