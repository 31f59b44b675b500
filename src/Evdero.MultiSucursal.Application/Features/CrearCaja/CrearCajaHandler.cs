/*
 * Creates a cash register under a branch for the session's tenant. The Caja.Crear factory checks
 * the input and returns a Result. On failure its error is passed through; otherwise the new
 * register is added, saved, and its Ulid id is returned.
 */
using ByteAether.Ulid;
using Evdero.MultiSucursal.Domain;
using Evdero.MultiSucursal.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.MultiSucursal.Application.Features.CrearCaja;

public sealed class CrearCajaHandler
{
    private ICajaRepository cajas;
    private IContextoSesion sesion;

    public CrearCajaHandler(ICajaRepository cajas, IContextoSesion sesion) {
        this.cajas = cajas;
        this.sesion = sesion;
    }

    public async Task<Result<Ulid>> Handle(CrearCajaCommand comando, CancellationToken ct)
    {
        if (!sesion.HaySesionActiva)
            return Result.Fallido<Ulid>("MULTISUCURSAL.SIN_SESION", "No hay una sesión activa.");

        var caja = Caja.Crear(sesion.TenantId!.Value, comando.SucursalId, comando.Nombre);
        // The domain error is forwarded unchanged, so the factory's own error code reaches the
        // caller.
        if (caja.EsFallido) return Result.Fallido<Ulid>(caja.Error);

        await cajas.AgregarAsync(caja.Valor, ct);
        await cajas.GuardarCambiosAsync(ct);
        return Result.Exitoso(caja.Valor.Id);
    }
}
