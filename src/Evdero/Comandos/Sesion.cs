using Evdero.Administracion.Application.Puertos;
using Evdero.SharedKernel;

namespace Evdero.Comandos;

// Los cambios de la sesion que las pantallas hacian llamando directo a IGestorContextoSesion.

/// <summary>Fija la caja de la sesion abierta.</summary>
public sealed record SeleccionarCajaCommand(Ulid CajaId);

/// <summary>Cambia la sucursal de la sesion abierta.</summary>
public sealed record ActualizarSucursalCommand(Ulid SucursalId);

public sealed class SeleccionarCajaHandler(IGestorContextoSesion sesion)
{
    public Result Handle(SeleccionarCajaCommand comando)
    {
        if (!sesion.HaySesionActiva)
            return Result.Fallido("ADMIN.SIN_SESION", "No hay ninguna sesión abierta.");
        sesion.SeleccionarCaja(comando.CajaId);
        return Result.Exitoso();
    }
}

public sealed class ActualizarSucursalHandler(IGestorContextoSesion sesion)
{
    public Result Handle(ActualizarSucursalCommand comando)
    {
        if (!sesion.HaySesionActiva)
            return Result.Fallido("ADMIN.SIN_SESION", "No hay ninguna sesión abierta.");
        sesion.ActualizarSucursal(comando.SucursalId);
        return Result.Exitoso();
    }
}

/// <summary>Cierra la sesion: <c>CerrarSesion</c>, sin peticion.</summary>
public sealed class CerrarSesionHandler(IGestorContextoSesion sesion)
{
    public Result Handle()
    {
        sesion.CerrarSesion();
        return Result.Exitoso();
    }
}
