using Evdero.Administracion.Application.Features.AutorizarSupervisor;
using Evdero.Caja.Application.Puertos;
using Evdero.SharedKernel;

namespace Evdero.Adaptadores;

/// <summary>
/// El aval de supervisor que pide Caja, validado por Administracion (<see cref="AutorizarSupervisorHandler"/>):
/// usuario activo y no bloqueado, PIN correcto y el permiso pedido.
/// </summary>
public sealed class AutorizadorSupervisorCaja(AutorizarSupervisorHandler autorizar) : IAutorizadorSupervisor
{
    public Task<Result<Ulid>> AutorizarAsync(Ulid tenantId, string nombreUsuario, string pin, string codigoPermiso, CancellationToken ct) =>
        autorizar.Handle(new AutorizarSupervisorCommand(tenantId, nombreUsuario, pin, codigoPermiso), ct);
}
