using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Facturacion.Application.Features;

/// <summary>El tenant, la sucursal y la caja de la sesión, que Facturación usa como punto de emisión y terminal.</summary>
internal sealed record SesionFiscal(Ulid TenantId, Ulid SucursalId, Ulid CajaId)
{
    public static Result<SesionFiscal> Desde(IContextoSesion sesion)
    {
        if (!sesion.HaySesionActiva || sesion.TenantId is not { } tenant)
            return Result.Fallido<SesionFiscal>("FACTURACION.SIN_SESION", "No hay una sesión activa.");
        if (sesion.SucursalId is not { } sucursal)
            return Result.Fallido<SesionFiscal>("FACTURACION.SIN_SUCURSAL", "La sesión no tiene una sucursal seleccionada.");
        if (sesion.CajaId is not { } caja)
            return Result.Fallido<SesionFiscal>("FACTURACION.SIN_CAJA", "La sesión no tiene una caja seleccionada.");
        return Result.Exitoso(new SesionFiscal(tenant, sucursal, caja));
    }
}
