/*
 * Builds a read-only view of one account for the current operator. The session is checked first,
 * because its tenant and branch scope both the account lookup and the choice of POS configuration.
 * Any failure from the guard or the lookup is passed on as a failed result with the same error,
 * and nothing is computed. The lines and the account totals use the service percentage from a
 * single configuration read.
 */
using Evdero.PuntoDeVenta.Application.Configuracion;
using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.PuntoDeVenta.Application.Features.ObtenerTotalesCuenta;

/// <summary>
/// Handler de <see cref="ObtenerTotalesCuentaQuery"/>: devuelve el detalle de la
/// cuenta con sus <b>líneas y totales</b>. Cada línea sale con su precio de venta
/// y sus totales calculados con el porcentaje de servicio de la
/// <c>ConfiguracionPos</c> vigente; los totales de la cuenta se calculan vía
/// <c>Cuenta.CalcularTotales</c> con el mismo porcentaje.
/// </summary>
public sealed class ObtenerTotalesCuentaHandler
{
    private readonly GuardiaPos _guardia;
    private readonly BuscadorCuentas _buscador;
    private readonly IProveedorConfiguracion _configuracion;

    public ObtenerTotalesCuentaHandler(
        GuardiaPos guardia,
        BuscadorCuentas buscador,
        IProveedorConfiguracion configuracion)
    {
        _guardia = guardia;
        _buscador = buscador;
        _configuracion = configuracion;
    }

    public async Task<Result<CuentaConTotalesDto>> Handle(
        ObtenerTotalesCuentaQuery consulta,
        CancellationToken ct)
    {
        var operador = _guardia.ExigirSesionConSucursal();
        if (operador.EsFallido) return Result.Fallido<CuentaConTotalesDto>(operador.Error);

        var cuentaResult = await _buscador.ObtenerDeSucursalAsync(operador.Valor, consulta.CuentaId, ct);
        if (cuentaResult.EsFallido) return Result.Fallido<CuentaConTotalesDto>(cuentaResult.Error);

        var cuenta = cuentaResult.Valor;
        var config = _configuracion.Obtener<ConfiguracionPos>(
            new ContextoConfiguracion(operador.Valor.TenantId, operador.Valor.SucursalId));

        var lineasResueltas = cuenta.ResolverLineasConCalculo();
        // Capacity is preset to the resolved line count. An account with no lines yields an empty
        // list and still gets account totals.
        var lineas = new List<LineaConTotalesDto>(lineasResueltas.Count);
        foreach (var (linea, calculo) in lineasResueltas)
        {
            // Each line's totals come from its resolved calculation, and that same calculation
            // object goes into the DTO next to them.
            var totalesLinea = CalculadoraPrecios.CalcularLinea(calculo, config.PorcentajeServicio);
            lineas.Add(new LineaConTotalesDto(
                linea.Id,
                linea.NombreProducto,
                linea.Cantidad,
                linea.PrecioBase,
                CalculadoraPrecios.PrecioVenta(linea.PrecioBase.Monto, linea.TasaIva),
                linea.TasaIva,
                calculo,
                totalesLinea,
                linea.AplicaServicioLinea,
                linea.PorcentajeDescuentoLinea));
        }

        // The account computes these totals itself; they are not summed from the line DTOs built
        // above.
        var totales = cuenta.CalcularTotales(config.PorcentajeServicio);
        return Result.Exitoso(new CuentaConTotalesDto(
            cuenta.Id,
            cuenta.Estado,
            cuenta.MonedaCuenta,
            lineas,
            totales,
            cuenta.AplicaServicioGlobal,
            cuenta.PorcentajeDescuentoGlobal));
    }
}
