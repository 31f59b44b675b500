namespace Evdero.Administracion.Application.Features.ObtenerMatrizPermisos;

/// <summary>Los permisos de un módulo del catálogo.</summary>
public sealed record CategoriaPermisoDto(string Modulo, IReadOnlyList<DetallePermisoDto> Permisos);
