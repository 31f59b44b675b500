using Evdero.Administracion.Application.Configuracion;
using Evdero.Administracion.Application.Features.AutenticarUsuario;
using Evdero.Administracion.Application.Puertos;
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Administracion.Application.Features.CrearPrimerPropietario;

/// <summary>
/// Crea el usuario inicial de la cuenta del tenant y abre su sesion - el alta del "patron" del negocio.
/// </summary>
/// <remarks>
/// <para>
/// Solo funciona cuando el tenant no tiene ningun usuario todavia (el caso del primer arranque). El chequeo
/// se hace en el handler, no en el controlador, para que cualquier caller reciba la misma decision del
/// dominio.
/// </para>
/// <para>
/// El que crea la cuenta es <b>Propietario sin jefe</b>: no tiene <c>CreadoPorId</c> y su
/// <c>NivelAutoridad = 1</c>. Desde aca puede crear al resto del equipo con
/// <c>CrearUsuarioHandler</c>, asignandole niveles inferiores.
/// </para>
/// </remarks>
public sealed class CrearPrimerPropietarioHandler
{
    // Nivel autoridad del primer usuario de una cuenta nueva: Propietario, raiz del organigrama.
    private const int NivelAutoridadPrimeroPorDefecto = 1;

    private readonly IUsuarioRepository _usuarios;
    private readonly IPermisoRepository _permisos;
    private readonly IPerfilPermisosRepository _perfiles;
    private readonly IHasherPin _hasher;
    private readonly IProveedorConfiguracion _configuracion;
    private readonly IGestorContextoSesion _gestorSesion;
    private readonly IProveedorPerfilesPorDefecto _proveedorPerfiles;

    public CrearPrimerPropietarioHandler(
        IUsuarioRepository usuarios,
        IPermisoRepository permisos,
        IPerfilPermisosRepository perfiles,
        IHasherPin hasher,
        IProveedorConfiguracion configuracion,
        IGestorContextoSesion gestorSesion,
        IProveedorPerfilesPorDefecto proveedorPerfiles)
    {
        _usuarios = usuarios;
        _permisos = permisos;
        _perfiles = perfiles;
        _hasher = hasher;
        _configuracion = configuracion;
        _gestorSesion = gestorSesion;
        _proveedorPerfiles = proveedorPerfiles;
    }

    public async Task<Result<UsuarioAutenticadoDto>> Handle(CrearPrimerPropietarioCommand comando, CancellationToken ct)
    {
        // 1. El chequeo que justifica el endpoint "AllowAnonymous". Si ya existen usuarios, alguien debe
        //    autenticarse para agregar mas.
        var existentes = await _usuarios.ListarPorTenantAsync(comando.TenantId, ct);
        // Any existing user closes this route, whatever its level. The first owner can only be
        // created once per tenant.
        if (existentes.Count > 0)
        {
            return Result.Fallido<UsuarioAutenticadoDto>(
                "ADMIN.YA_EXISTE_PROPIETARIO",
                "Este equipo ya tiene usuarios registrados - no se puede volver a crear el primero.");
        }

        // 2. Validar el PIN contra la configuracion del tenant, sin sucursal.
        var configuracion = _configuracion.Obtener<ConfiguracionAdministracion>(
            new ContextoConfiguracion(comando.TenantId, SucursalId: null));

        // Validated before hashing, because the hash can no longer be checked for length or
        // format.
        var validacionPin = ValidadorPin.Validar(comando.Pin, configuracion);
        if (validacionPin.EsFallido) return Result.Fallido<UsuarioAutenticadoDto>(validacionPin.Error);

        // 3. Crear el aggregate. NombreUsuario se deriva del localpart del correo.
        var pinHasheado = _hasher.Hashear(comando.Pin);
        // No duplicate check is needed here: step 1 already proved the tenant has no usernames.
        var nombreUsuario = DerivarNombreUsuario(comando.Correo);

        var crearResultado = Usuario.Crear(
            comando.TenantId,
            nombreUsuario,
            comando.NombreCompleto,
            pinHasheado,
            NivelAutoridadPrimeroPorDefecto,
            creadoPorUsuarioId: null,
            estadoDeseado: EstadoUsuario.Activo);

        if (crearResultado.EsFallido) return Result.Fallido<UsuarioAutenticadoDto>(crearResultado.Error);

        // 4. La foto se asigna aparte porque es opcional y no aporta nada cuando viene null.
        if (comando.FotoPerfil is not null)
        {
            crearResultado.Valor.ActualizarFotoPerfil(comando.FotoPerfil);
        }

        // 5. Persistir el usuario + asignarle TODOS los permisos del catalogo. La regla del proyecto es
        //    "Propietario entra a todo" - tiene que tener la lista completa del catalogo para que el gateway
        //    deje pasar cualquier accion en su primer login.
        var todosLosPermisos = await _permisos.ListarTodosAsync(ct);
        // The owner is its own assigner because there is no creator. The catalog list is loaded
        // once and reused for profile seeding below.
        crearResultado.Valor.AsignarPermisos(todosLosPermisos.Select(p => p.Id).ToList(), "Propietario", crearResultado.Valor.Id);

        await _usuarios.AgregarAsync(crearResultado.Valor, ct);
        await _usuarios.GuardarCambiosAsync(ct);

        // 6. Semilla de perfiles por defecto: se crean junto con el propietario. Los perfiles sin ningun
        //    permiso del catalogo se omiten.
        foreach (var (codigoRol, acciones) in _proveedorPerfiles.ObtenerDefiniciones())
        {
            var idsPermisos = todosLosPermisos
                .Where(p => acciones.Contains(p.Codigo))
                .Select(p => p.Id)
                .ToList();

            // A definition whose action codes match no catalog permission is skipped rather than
            // stored as an empty profile.
            if (idsPermisos.Count == 0) continue;

            var perfilResultado = PerfilPermisos.Crear(comando.TenantId, codigoRol, idsPermisos);
            // A profile that fails domain validation is skipped silently, and the remaining
            // definitions are still seeded.
            if (perfilResultado.EsExitoso)
            {
                await _perfiles.AgregarAsync(perfilResultado.Valor, ct);
            }
        }

        await _perfiles.GuardarCambiosAsync(ct);

        // 7. Abrir la sesion del gestor con el propietario recien creado.
        var usuario = crearResultado.Valor;
        // The session opens only after both saves, with the terminal's branch when one was given.
        _gestorSesion.IniciarSesion(usuario.Id, comando.TenantId, comando.TerminalSucursalId);

        var dto = new UsuarioAutenticadoDto(
            usuario.Id,
            usuario.NombreCompleto,
            usuario.NivelAutoridad,
            usuario.NombreRolPersonalizado,
            usuario.FotoPerfil);

        return Result.Exitoso(dto);
    }

    /// <summary>
    /// Example: "ana.perez+caja@dominio" keeps "ana.perez+caja" and drops '+', giving
    /// "ana.perezcaja".
    /// </summary>
    private static string DerivarNombreUsuario(string correo)
    {
        // A string with no '@' is used whole as the local part.
        var localPart = correo.Split('@')[0];
        var limpio = new string(localPart.Where(c => char.IsLetterOrDigit(c) || c == '-' || c == '.' || c == '_').ToArray());
        // When no allowed character is left, for example "+++@dominio", the fixed name
        // "propietario" is used.
        return string.IsNullOrWhiteSpace(limpio) ? "propietario" : limpio;
    }
}
