/*
 * Creates a branch for the session's tenant and returns its generated Ulid id. It rejects calls
 * without an active session and lets Sucursal.Crear validate the name. The branch is added and
 * saved only when that factory succeeds.
 */
using ByteAether.Ulid;
using Evdero.MultiSucursal.Domain;
using Evdero.MultiSucursal.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.MultiSucursal.Application.Features.CrearSucursal;

public sealed class CrearSucursalHandler
{
    private ISucursalRepository sucursales;
    private IContextoSesion sesion;

    public CrearSucursalHandler(ISucursalRepository sucursales, IContextoSesion sesion) {
        this.sucursales = sucursales;
        this.sesion = sesion;
    }

    public async Task<Result<Ulid>> Handle(CrearSucursalCommand comando, CancellationToken ct)
    {
        if (!sesion.HaySesionActiva)
            return Result.Fallido<Ulid>("MULTISUCURSAL.SIN_SESION", "No hay una sesión activa.");

        var sucursal = Sucursal.Crear(sesion.TenantId!.Value, comando.Nombre);
        if (sucursal.EsFallido) return Result.Fallido<Ulid>(sucursal.Error);

        await sucursales.AgregarAsync(sucursal.Valor, ct);
        await sucursales.GuardarCambiosAsync(ct);
        // The id is returned only after both awaits finish; an exception from saving propagates
        // instead of a failed Result.
        return Result.Exitoso(sucursal.Valor.Id);
    }
}
