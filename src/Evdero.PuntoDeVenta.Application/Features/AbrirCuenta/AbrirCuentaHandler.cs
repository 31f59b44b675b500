using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Features.AbrirCuenta;

/// <summary>Abre una cuenta en la sucursal del operador: de una mesa, con un nombre, o ambas.</summary>
public sealed record AbrirCuentaCommand(Ulid? MesaId, string? Nombre = null);

/// <summary>
/// Abre una cuenta de primer nivel, como <c>GenerarSubcuenta</c> abre las subcuentas: la mesa, si la hay,
/// debe ser de la sucursal del operador.
/// </summary>
public sealed class AbrirCuentaHandler
{
    private readonly GuardiaPos _guardia;
    private readonly ISalonRepository _salon;
    private readonly ICuentaRepository _cuentas;

    public AbrirCuentaHandler(GuardiaPos guardia, ISalonRepository salon, ICuentaRepository cuentas)
    {
        _guardia = guardia;
        _salon = salon;
        _cuentas = cuentas;
    }

    /// <summary>
    /// MesaId and Nombre may both be null, and the account then opens with neither. The name is
    /// trimmed, so a name of only spaces becomes an empty string, not null.
    /// </summary>
    public async Task<Result<Ulid>> Handle(AbrirCuentaCommand comando, CancellationToken ct)
    {
        // Opening an account uses the same permission as adding items. There is no separate
        // permission.
        var autorizado = await _guardia.AutorizarAsync("POS.AGREGAR_ITEM", ct);
        if (autorizado.EsFallido) return Result.Fallido<Ulid>(autorizado.Error!);
        var op = autorizado.Valor!;
        if (comando.MesaId is { } mesaId)
        {
            var mesa = await _salon.ObtenerMesaAsync(op.TenantId, mesaId, ct);
            // A missing table, an inactive table and another branch's table all return the same
            // error, so the caller can't tell them apart.
            if (mesa is null || !mesa.Activa || mesa.SucursalId != op.SucursalId)
                return Result.Fallido<Ulid>("POS.MESA_NO_ENCONTRADA", "La mesa no existe en esta sucursal.");
        }
        var cuenta = Cuenta.Abrir(op.TenantId, op.SucursalId, comando.MesaId, comando.Nombre?.Trim(), op.UsuarioId);
        await _cuentas.AgregarAsync(cuenta, ct);
        await _cuentas.GuardarCambiosAsync(ct);
        return Result.Exitoso(cuenta.Id);
    }
}
