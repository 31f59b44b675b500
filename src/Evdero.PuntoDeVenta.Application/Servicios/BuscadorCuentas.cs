/*
 * Loads an account with its lines within the operator's tenant and returns it only if it belongs
 * to the operator's branch. Otherwise the caller receives POS.CUENTA_NO_ENCONTRADA.
 */
using Evdero.PuntoDeVenta.Domain;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Servicios;

/// <summary>Lee una cuenta con sus líneas solo si es de la sucursal del operador.</summary>
public sealed class BuscadorCuentas
{
    private readonly ICuentaRepository _cuentas;

    public BuscadorCuentas(ICuentaRepository cuentas) => _cuentas = cuentas;

    public async Task<Result<Cuenta>> ObtenerDeSucursalAsync(OperadorPos operador, Ulid cuentaId, CancellationToken ct)
    {
        var cuenta = await _cuentas.ObtenerConLineasAsync(operador.TenantId, cuentaId, ct);
        // A missing account and one from another branch give the same error, so callers cannot
        // tell the two apart.
        return cuenta is not null && cuenta.SucursalId == operador.SucursalId
            ? Result.Exitoso(cuenta)
            : Result.Fallido<Cuenta>("POS.CUENTA_NO_ENCONTRADA", "La cuenta no existe en esta sucursal.");
    }
}
