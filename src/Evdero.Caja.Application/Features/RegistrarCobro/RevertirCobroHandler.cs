/*
 * Voids the account's Service 10% liabilities that are still pending and skips the rest. It saves
 * once and returns how many it voided, which is zero when the account has none pending.
 */
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.RegistrarCobro;

public sealed class RevertirCobroHandler
{
    private readonly IPasivoServicio10Repository _pasivos;

    public RevertirCobroHandler(IPasivoServicio10Repository pasivos)
    {
        _pasivos = pasivos;
    }

    public async Task<Result<int>> Handle(RevertirCobroCommand comando, CancellationToken ct)
    {
        var anulados = 0;
        var pasivos = await _pasivos.ObtenerPorCuentaAsync(comando.TenantId, comando.CuentaId, ct);
        foreach (var p in pasivos)
        {
            if (p.Estado != EstadoPasivo10.Pendiente) continue;
            p.Anular();
            anulados++;
        }
        await _pasivos.GuardarCambiosAsync(ct);
        return Result.Exitoso(anulados);
    }
}
