using Evdero.Crm.Application.Puertos;
using Evdero.PuntoDeVenta.Domain.Repositorios;

namespace Evdero.PuntoDeVenta.Infrastructure.Adaptadores;

/// <summary>Para Crm: las cuentas cobradas de un cliente, la más reciente primero.</summary>
public sealed class CuentasPorClienteParaCrm(ICuentaRepository cuentas) : IConsultaCuentasPorCliente
{
    /// <summary>
    /// The result keeps the order the repository returns, since nothing is sorted here.
    /// </summary>
    public async Task<IReadOnlyList<PedidoResumenDto>> ObtenerCerradosAsync(Ulid tenantId, Ulid clienteId, CancellationToken ct) =>
        [.. (await cuentas.ListarCerradasConLineasPorClienteAsync(tenantId, clienteId, ct))
            .Select(c => new PedidoResumenDto(c.Id, c.ConsecutivoInterno, c.NombrePersonalizado, c.CerradaEn))];
}
