namespace Evdero.Administracion.Application.Features.CrearPermiso;

/// <summary>Alta de un permiso del catálogo.</summary>
public sealed record CrearPermisoCommand(string Codigo, string Descripcion, string Modulo);
