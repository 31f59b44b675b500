/*
 * Input record carrying tenant and branch ids itself rather than a single entity id.
 */
namespace Evdero.PuntoDeVenta.Application.Features.SembrarAreasPorDefecto;

public sealed record SembrarAreasPorDefectoCommand(Ulid TenantId, Ulid SucursalId);
