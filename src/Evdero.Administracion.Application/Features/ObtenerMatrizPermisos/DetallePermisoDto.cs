namespace Evdero.Administracion.Application.Features.ObtenerMatrizPermisos;

/// <summary>Un permiso del catálogo y si el usuario lo tiene efectivo y delegable.</summary>
public sealed record DetallePermisoDto(Ulid PermisoId, string Descripcion, bool Efectivo, bool Delegable);
