using Evdero.SharedKernel.Sesion;
using ByteAether.Ulid;

namespace Evdero.Administracion.Application.Puertos;

/// <summary>Contexto de sesión mutable. Se inicia al loguearse y se limpia al salir.</summary>
public interface IGestorContextoSesion : IContextoSesion
{
    /// <summary>
    /// The branch may be null at login; ActualizarSucursal can set it later.
    /// </summary>
    void IniciarSesion(Ulid usuarioId, Ulid tenantId, Ulid? sucursalId);
    void ActualizarSucursal(Ulid sucursalId);
    void SeleccionarCaja(Ulid cajaId);
    void CerrarSesion();
}
