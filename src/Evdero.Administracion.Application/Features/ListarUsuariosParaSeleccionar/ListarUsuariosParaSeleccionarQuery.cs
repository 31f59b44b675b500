namespace Evdero.Administracion.Application.Features.ListarUsuariosParaSeleccionar;

/// <summary>Usuarios activos de un tenant para la pantalla de ingreso (sin sesión).</summary>
public sealed record ListarUsuariosParaSeleccionarQuery(Ulid TenantId);
