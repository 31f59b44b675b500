using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Features.AsignarCliente;

/// <summary>
/// Asigna un cliente registrado a una cuenta de la sucursal.
/// </summary>
/// <remarks>
/// El dominio decide si la cuenta todavía admite la asignación. No toca pagos ni turno.
/// </remarks>
public sealed class AsignarClienteHandler
{
    private readonly GuardiaPos _guardia;
    private readonly BuscadorCuentas _buscador;
    private readonly ICuentaRepository _cuentas;

    public AsignarClienteHandler(
        GuardiaPos guardia,
        BuscadorCuentas buscador,
        ICuentaRepository cuentas)
    {
        _guardia = guardia;
        _buscador = buscador;
        _cuentas = cuentas;
    }

    /// <summary>
    /// Fails without saving when there is no session with a branch, when the account is not in the
    /// operator's branch, or when the domain rejects the assignment. Changes are saved only after
    /// all three pass.
    /// </summary>
    public async Task<Result> Handle(AsignarClienteCommand comando, CancellationToken ct)
    {
        var verificacion = _guardia.ExigirSesionConSucursal();
        if (verificacion.EsFallido)
            return Result.Fallido(verificacion.Error);

        var operador = verificacion.Valor;

        var obtener = await _buscador.ObtenerDeSucursalAsync(operador, comando.CuentaId, ct);
        if (obtener.EsFallido)
            return Result.Fallido(obtener.Error);

        // A domain rejection is returned as is and nothing is saved.
        var resultado = obtener.Valor.AsignarCliente(comando.ClienteId);
        if (resultado.EsFallido)
            return resultado;

        await _cuentas.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
