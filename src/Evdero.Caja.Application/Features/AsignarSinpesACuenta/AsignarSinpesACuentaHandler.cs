using Evdero.Caja.Application.Servicios;
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.AsignarSinpesACuenta;

/// <summary>
/// Handler — reparte los montos de varios SINPE entrantes contra una cuenta.
/// Exige <c>CAJA.VER_ESPERADO</c> (el mismo gate que el listado) y valida que
/// cada SINPE exista. El invariante de suma lo vive el agregado, importe a
/// importe.
/// </summary>
public sealed class AsignarSinpesACuentaHandler
{
    private readonly GuardiaCaja _guardia;
    private readonly ISinpeEntranteRepository _entrantes;

    public AsignarSinpesACuentaHandler(
        GuardiaCaja guardia,
        ISinpeEntranteRepository entrantes)
    {
        _guardia = guardia;
        _entrantes = entrantes;
    }

    public async Task<Result> Handle(AsignarSinpesACuentaCommand comando, CancellationToken ct)
    {
        var autorizado = await _guardia.AutorizarAsync("CAJA.VER_ESPERADO", ct);
        if (autorizado.EsFallido)
        {
            return Result.Fallido(autorizado.Error!);
        }

        // Assignments run in order. The first missing SINPE or rejected amount returns before any
        // save, so this handler persists nothing for that request.
        foreach (var asignacion in comando.Asignaciones)
        {
            var sinpe = await _entrantes.ObtenerPorIdAsync(
                autorizado.Valor!.TenantId, asignacion.SinpeEntranteId, ct);
            if (sinpe is null)
            {
                return Result.Fallido(
                    "CAJA.SINPE_NO_ENCONTRADO",
                    $"No se encontró el SINPE {asignacion.SinpeEntranteId}.");
            }

            // Every assigned amount is taken as colones.
            var asignado = sinpe.AsignarMonto(Dinero.Crc(asignacion.Monto));
            if (asignado.EsFallido)
            {
                return asignado;
            }
        }

        // One save covers all assignments, reached only when every one succeeded.
        await _entrantes.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
