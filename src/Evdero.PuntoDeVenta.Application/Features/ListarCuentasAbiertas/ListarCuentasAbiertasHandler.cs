/*
 * Lists the open accounts of the operator's branch as DTOs carrying each account's grand total.
 * The session check runs first, and a failure is returned as a typed failure without querying the
 * repository. The branch's accounts are then loaded and the POS configuration is read once to get
 * the service percentage. Every account is mapped using that same percentage. If the repository
 * returns no accounts, the result is a successful empty list.
 */
using Evdero.PuntoDeVenta.Application.Configuracion;
using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.PuntoDeVenta.Application.Features.ListarCuentasAbiertas;

public sealed class ListarCuentasAbiertasHandler
{
    private readonly GuardiaPos guardia;
    private readonly ICuentaRepository cuentas;
    private readonly IProveedorConfiguracion configuracion;

    public ListarCuentasAbiertasHandler(
        GuardiaPos guardia,
        ICuentaRepository cuentas,
        IProveedorConfiguracion configuracion)
    {
        this.guardia = guardia;
        this.cuentas = cuentas;
        this.configuracion = configuracion;
    }

    public async Task<Result<IReadOnlyList<CuentaAbiertaDto>>> Handle(
        ListarCuentasAbiertasQuery consulta,
        CancellationToken ct)
    {
        Result<OperadorPos> operador = guardia.ExigirSesionConSucursal();
        if (operador.EsFallido)
        {
            return Result.Fallido<IReadOnlyList<CuentaAbiertaDto>>(operador.Error!);
        }

        // The repository returns the list directly, so no failure branch follows this call.
        IReadOnlyList<Domain.Cuenta> entidades =
            await cuentas.ListarAbiertasAsync(
                operador.Valor!.TenantId,
                operador.Valor.SucursalId,
                ct);

        ConfiguracionPos config = configuracion.Obtener<ConfiguracionPos>(
            new ContextoConfiguracion(operador.Valor.TenantId, operador.Valor.SucursalId));

        List<CuentaAbiertaDto> dtos = [];
        dtos.AddRange(entidades.Select(cuenta => new CuentaAbiertaDto(
            cuenta.Id,
            cuenta.MesaId,
            cuenta.NombrePersonalizado,
            cuenta.CuentaPadreId,
            cuenta.CreadoEn,
            cuenta.TieneLineasActivas,
            cuenta.CalcularTotales(config.PorcentajeServicio).GranTotal,
            cuenta.ClienteId,
            cuenta.Alias)));

        // AsReadOnly wraps the list, so callers receive a read-only view instead of the mutable
        // List.
        return Result.Exitoso<IReadOnlyList<CuentaAbiertaDto>>(dtos.AsReadOnly());
    }
}
