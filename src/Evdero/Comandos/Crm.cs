/*
 * Two query handlers bound to the current session. Each reads the tenant from IContextoSesion and
 * then either calls its port with that tenant or, with no tenant in the session, returns a
 * CRM.SIN_SESION failure without calling the port.
 */
using Evdero.Crm.Application.Puertos;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Puertos;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Comandos;

/// <summary>Consulta en Hacienda la situacion tributaria de una identificacion, para el tenant de la sesion.</summary>
public sealed record ConsultarSituacionTributariaQuery(string NumeroIdentificacion);

/// <summary>
/// The identification number goes to the port unchanged and nothing checks its format here, so the
/// port's Result, success or failure, is returned as is.
/// </summary>
public sealed class ConsultarSituacionTributariaHandler(IContextoSesion sesion, IConsultaSituacionTributaria consulta)
{
    public async Task<Result<DatosTributarios>> Handle(ConsultarSituacionTributariaQuery consultaSituacion, CancellationToken ct) =>
        sesion.TenantId is { } tenantId
            ? await consulta.ConsultarAsync(tenantId, consultaSituacion.NumeroIdentificacion, ct)
            : Result.Fallido<DatosTributarios>("CRM.SIN_SESION", "No hay una sesión activa.");
}

/// <summary>Los pedidos (cuentas) cerrados de un cliente del tenant de la sesion.</summary>
public sealed record ListarPedidosClienteQuery(Ulid ClienteId);

/// <summary>
/// The port returns a plain list that this handler wraps as a success, so a client with no closed
/// orders still yields success with an empty list.
/// </summary>
public sealed class ListarPedidosClienteHandler(IContextoSesion sesion, IConsultaCuentasPorCliente cuentas)
{
    public async Task<Result<IReadOnlyList<PedidoResumenDto>>> Handle(ListarPedidosClienteQuery consulta, CancellationToken ct) =>
        sesion.TenantId is { } tenantId
            ? Result.Exitoso(await cuentas.ObtenerCerradosAsync(tenantId, consulta.ClienteId, ct))
            : Result.Fallido<IReadOnlyList<PedidoResumenDto>>("CRM.SIN_SESION", "No hay una sesión activa.");
}
