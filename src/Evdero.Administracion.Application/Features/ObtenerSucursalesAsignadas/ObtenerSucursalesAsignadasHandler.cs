using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;
using ByteAether.Ulid;

namespace Evdero.Administracion.Application.Features.ObtenerSucursalesAsignadas;

/// <summary>
/// Consulta las sucursales que se le encuentran asignadas a un usuario. No requiere un permiso especial ya que nivel admin pero para ayudar a optimizar
/// consultas en front y asignar a usuarios previamente.
/// Nota 2: "No requiere un permiso especial" sin embargo aún se espera el Id de la empresa en el JWT
/// (aun es una tabla de asignación al fin y al cabo).
/// </summary>
public sealed class ObtenerSucursalesAsignadasHandler
{
    private readonly IUsuarioRepository usuarios;
    private readonly IContextoSesion sesion;

    public ObtenerSucursalesAsignadasHandler(
        IUsuarioRepository usuarios,
        IContextoSesion sesion)
    {
        this.usuarios = usuarios;
        this.sesion = sesion;
    }

    public async Task<Result<IReadOnlyList<Ulid>>> Handle(ObtenerSucursalesAsignadasQuery consulta, CancellationToken ct)
    {
        // Only an active session is required. No permission is checked here, unlike the other
        // administration handlers.
        if (!sesion.HaySesionActiva)
        {
            return Result.Fallido<IReadOnlyList<Ulid>>("ADMIN.SIN_SESION", "No hay una sesión activa.");
        }

        // The session check above is what this non-null tenant relies on. The lookup stays limited
        // to that tenant.
        var usuario = await usuarios.ObtenerPorIdAsync(sesion.TenantId!.Value, consulta.UsuarioId, ct);
        if (usuario is null)
        {
            return Result.Fallido<IReadOnlyList<Ulid>>("ADMIN.USUARIO_NO_ENCONTRADO", "El usuario no existe en esta empresa.");
        }

        // The ids are copied into a new list rather than returning the user's collection. A user
        // with no assignments yields an empty list and still succeeds.
        var sucursales = new List<Ulid>();
        sucursales.AddRange(usuario.SucursalesAsignadas.Select(s => s.SucursalId));

        return Result.Exitoso<IReadOnlyList<Ulid>>(sucursales);
    }
}
