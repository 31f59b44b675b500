using ByteAether.Ulid;
using Evdero.Administracion.Application.Puertos;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Infrastructure.Sesion;

/// <summary>
/// Contexto real de ejecución para una aplicación de escritorio de un solo usuario: la capa de Aplicación
/// lo consume como <see cref="IGestorContextoSesion"/> para gestionar la sesión, y la persistencia lo
/// lee como <see cref="IContextoSesion"/> para saber la empresa activa.
/// </summary>
public sealed class ContextoSesionActual : IGestorContextoSesion, IContextoSesion
{
    /// <summary>
    /// One lock guards all four fields. Each getter locks on its own, so two property reads in a
    /// row can fall on either side of an IniciarSesion or CerrarSesion. HaySesionActiva checks user
    /// and tenant under one lock.
    /// </summary>
    private readonly Lock _candado = new();
    private Ulid? _usuarioId;
    private Ulid? _tenantId;
    private Ulid? _sucursalId;
    private Ulid? _cajaId;

    public bool HaySesionActiva { get { lock (_candado) return _usuarioId is not null && _tenantId is not null; } }
    public Ulid? UsuarioId { get { lock (_candado) return _usuarioId; } }
    public Ulid? TenantId { get { lock (_candado) return _tenantId; } }
    public Ulid? SucursalId { get { lock (_candado) return _sucursalId; } }
    public Ulid? CajaId { get { lock (_candado) return _cajaId; } }

    /// <summary>
    /// Starting a session always clears the register, so one chosen in the previous session never
    /// carries over.
    /// </summary>
    public void IniciarSesion(Ulid usuarioId, Ulid tenantId, Ulid? sucursalId)
    {
        lock (_candado)
        {
            _usuarioId = usuarioId;
            _tenantId = tenantId;
            _sucursalId = sucursalId;
            _cajaId = null; // La caja se fija recién al cobrar, después de abrir sesión
        }
    }

    /// <summary>
    /// Neither setter checks for an active session. IniciarSesion and CerrarSesion overwrite
    /// whatever they set.
    /// </summary>
    public void ActualizarSucursal(Ulid sucursalId)
    {
        lock (_candado) _sucursalId = sucursalId;
    }

    public void SeleccionarCaja(Ulid cajaId)
    {
        lock (_candado) _cajaId = cajaId;
    }

    public void CerrarSesion()
    {
        lock (_candado)
        {
            _usuarioId = null;
            _tenantId = null;
            _sucursalId = null;
            _cajaId = null;
        }
    }
}
