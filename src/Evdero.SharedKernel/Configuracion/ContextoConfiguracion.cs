namespace Evdero.SharedKernel.Configuracion;

/// <summary>
/// A quien se le leen las opciones: el tenant y, si aplica, la sucursal.
/// </summary>
public sealed record ContextoConfiguracion(Ulid TenantId, Ulid? SucursalId = null);
