/*
 * Runs the administration module end to end. Each test starts its own program with
 * ProgramaDePrueba.IniciarAsync and sends it text commands: a command name, optionally followed by
 * JSON. Exito returns the result element that the assertions read, and Falla names the error code
 * the command must fail with. Every command uses the one Tenant, so users, lists and logins all
 * share it. Session state carries from one command to the next within a test. Creating the first
 * owner opens her session, Ingreso switches it to another user, and each permission or hierarchy
 * check applies to whoever logged in last.
 */
using Evdero.SharedKernel.Sesion;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Tests;

/// <summary>Administracion: primer propietario, ingreso, usuarios, permisos, sucursales, perfiles y sesion.</summary>
public sealed class AdministracionTests
{
    /// <summary>
    /// Every login, list and owner command in this class passes this tenant, so all users created
    /// in one test land in the same tenant and see each other.
    /// </summary>
    private const string Tenant = "01JD0000000000000000000001";
    private const string Sucursal = "01JD00000000000000000000S1";

    /// <summary>
    /// The default PIN 1234 is the one the later Ingreso("ana.rojas", "1234") calls rely on. The
    /// tests log in as ana.rojas, so they expect this command to produce that user name. Sending it
    /// a second time in the same program fails with ADMIN.YA_EXISTE_PROPIETARIO.
    /// </summary>
    private static string PrimerPropietario(string pin = "1234") =>
        $$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"ana.rojas@example.com","NombreCompleto":"Ana Rojas","Pin":"{{pin}}"}""";

    /// <summary>
    /// Logs in by user name and PIN inside Tenant. On success the session belongs to that user, so
    /// the commands that follow are checked against that user's level and permissions rather than
    /// the owner's.
    /// </summary>
    private static string Ingreso(string usuario, string pin) =>
        $$"""AutenticarUsuario {"TenantId":"{{Tenant}}","NombreUsuario":"{{usuario}}","Pin":"{{pin}}"}""";

    /// <summary>El id del permiso, el mismo que le da el catalogo (se deriva del codigo).</summary>
    private static string Permiso(string codigo) => Administracion.Domain.Permiso.Crear(codigo, "-", "-").Valor!.Id.ToString();

    /// <summary>
    /// Builds the inside of a JSON array of quoted permission ids. For example, Ids("A", "B") gives
    /// "idA","idB", which goes between the brackets. With no codes it gives an empty string, which
    /// makes the array [].
    /// </summary>
    private static string Ids(params string[] codigos) => string.Join(",", codigos.Select(c => $"\"{Permiso(c)}\""));

    /// <summary>El propietario (con la sesion abierta) y un usuario de nivel 2 con los permisos dados; devuelve su id.</summary>
    private static async Task<string> PropietarioYUsuario(ProgramaDePrueba p, params string[] codigos)
    {
        // Opens the owner's session, which CrearUsuario and AsignarPermisosUsuario below need.
        await p.Exito(PrimerPropietario());
        // CrearUsuario returns the new user's id as a bare string. Level 2 sits below the owner,
        // who is level 1, and creating another level-1 user fails with ADMIN.NO_ESCALADA_NIVEL.
        var luis = (await p.Exito("""CrearUsuario {"NombreUsuario":"luis","NombreCompleto":"Luis Mora","Pin":"5678","NivelAutoridad":2}""")).GetString()!;
        // A new user cannot log in until a permission matrix is assigned, so this step is what
        // makes luis usable. The session is still the owner's when the helper returns.
        await p.Exito($$"""AsignarPermisosUsuario {"UsuarioId":"{{luis}}","PermisoIds":[{{Ids(codigos)}}],"NombreRolPersonalizado":"Jefe de salon"}""");
        return luis;
    }

    /// <summary>
    /// Covers the owner's whole cycle: creation, logout, the login list, and both login commands.
    /// </summary>
    [Fact]
    public async Task El_primer_propietario_se_crea_en_una_base_vacia_y_vuelve_a_ingresar_con_su_pin()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();

        var propietario = await p.Exito(PrimerPropietario());
        Assert.Equal("Propietario", propietario.GetProperty("NombreRolPersonalizado").GetString());
        // A second owner in the same tenant is refused, even from the same data.
        await p.Falla(PrimerPropietario(), "ADMIN.YA_EXISTE_PROPIETARIO");

        await p.Exito("CerrarSesion");
        // Once the session is closed, commands that act on the current user fail.
        // ListarUsuariosParaSeleccionar and the login commands take TenantId explicitly, so they
        // still work.
        await p.Falla("ListarUsuarios", "ADMIN.SIN_SESION");
        var lista = await p.Exito($$"""ListarUsuariosParaSeleccionar {"TenantId":"{{Tenant}}"}""");
        var id = propietario.GetProperty("UsuarioId").GetString();
        // With only the owner in the tenant, she is the first and only entry in the selection
        // list.
        Assert.Equal(id, lista[0].GetProperty("Id").GetString());
        await p.Falla(Ingreso("ana.rojas", "9999"), "ADMIN.CREDENCIALES_INVALIDAS");
        Assert.Equal(id, (await p.Exito(Ingreso("ana.rojas", "1234"))).GetProperty("UsuarioId").GetString());
        // Logs in by id instead of by user name, with the same PIN.
        await p.Exito($$"""AutenticarUsuarioPorId {"TenantId":"{{Tenant}}","UsuarioId":"{{id}}","Pin":"1234"}""");
        // ListarUsuarios works again, which shows that the logins above reopened a session. The
        // count is 1 because the owner is the only user.
        Assert.Equal(1, (await p.Exito("ListarUsuarios")).GetArrayLength());
    }

    /// <summary>
    /// A user starts out pending: the user exists but cannot log in until permissions are assigned.
    /// </summary>
    [Fact]
    public async Task Un_usuario_nuevo_espera_sus_permisos_para_ingresar_y_solo_hace_lo_que_tiene_permitido()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();
        await p.Exito(PrimerPropietario());
        // Level 1 is the owner's own level, so she cannot create a peer.
        await p.Falla("""CrearUsuario {"NombreUsuario":"otro","NombreCompleto":"Otro","Pin":"5678","NivelAutoridad":1}""", "ADMIN.NO_ESCALADA_NIVEL");
        // A two-digit PIN is rejected, while the four-digit PINs used elsewhere are accepted.
        await p.Falla("""CrearUsuario {"NombreUsuario":"luis","NombreCompleto":"Luis","Pin":"56","NivelAutoridad":2}""", "ADMIN.PIN_INVALIDO");
        var luis = (await p.Exito("""CrearUsuario {"NombreUsuario":"luis","NombreCompleto":"Luis Mora","Pin":"5678","NivelAutoridad":2}""")).GetString();
        // The user name "luis" is already taken, so a second user with that name is refused even
        // with different data.
        await p.Falla("""CrearUsuario {"NombreUsuario":"luis","NombreCompleto":"Luis","Pin":"5678","NivelAutoridad":2}""", "ADMIN.NOMBRE_USUARIO_DUPLICADO");

        // Pendiente: no aparece en la lista de ingreso ni puede entrar.
        Assert.Equal(1, (await p.Exito($$"""ListarUsuariosParaSeleccionar {"TenantId":"{{Tenant}}"}""")).GetArrayLength());
        // A pending user gets the same error as a wrong PIN, so the error does not reveal that the
        // account exists.
        await p.Falla(Ingreso("luis", "5678"), "ADMIN.CREDENCIALES_INVALIDAS");

        // The session is still the owner's, and this matrix gives luis only ADMIN.EDITAR_USUARIO.
        await p.Exito($$"""AsignarPermisosUsuario {"UsuarioId":"{{luis}}","PermisoIds":[{{Ids("ADMIN.EDITAR_USUARIO")}}],"NombreRolPersonalizado":"Jefe"}""");
        // After the assignment the login succeeds and returns the custom role name. From here on,
        // luis holds the session.
        Assert.Equal("Jefe", (await p.Exito(Ingreso("luis", "5678"))).GetProperty("NombreRolPersonalizado").GetString());
        // Logged in as luis, ListarUsuarios shows both users.
        Assert.Equal(2, (await p.Exito("ListarUsuarios")).GetArrayLength());
        // Luis lacks ADMIN.CREAR_USUARIO, so creation is denied even though level 3 is below his
        // own level.
        await p.Falla("""CrearUsuario {"NombreUsuario":"eva","NombreCompleto":"Eva","Pin":"1111","NivelAutoridad":3}""", "ADMIN.PERMISO_DENEGADO");
    }

    /// <summary>
    /// Only consecutive wrong PINs count toward the lock: four failures followed by a good login
    /// leave the user free, while five failures lock the user out.
    /// </summary>
    [Fact]
    public async Task Los_pines_equivocados_se_cuentan_y_bloquean_al_usuario()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();
        await p.Exito(PrimerPropietario());

        // Validation happens after the current PIN is checked, because the current PIN given here
        // is correct: a new PIN equal to the old one is refused, and so is one containing a
        // letter.
        await p.Falla("""CambiarMiPin {"PinActual":"1234","PinNuevo":"1234"}""", "ADMIN.PIN_NUEVO_IGUAL");
        await p.Falla("""CambiarMiPin {"PinActual":"1234","PinNuevo":"12a4"}""", "ADMIN.PIN_INVALIDO");
        await p.Exito("""CambiarMiPin {"PinActual":"1234","PinNuevo":"4321"}""");
        // Four failures: one short of the lock, as the successful login on the next line shows.
        for (var i = 0; i < 4; i++)
            await p.Falla("""CambiarMiPin {"PinActual":"0000","PinNuevo":"1111"}""", "ADMIN.PIN_ACTUAL_INCORRECTO");
        await p.Exito(Ingreso("ana.rojas", "4321")); // un ingreso bueno pone los intentos en cero

        // The counter was reset, so these five count from zero. After them, even the correct PIN
        // 4321 and a normal login both fail with ADMIN.USUARIO_BLOQUEADO.
        for (var i = 0; i < 5; i++)
            await p.Falla("""CambiarMiPin {"PinActual":"0000","PinNuevo":"1111"}""", "ADMIN.PIN_ACTUAL_INCORRECTO");
        await p.Falla("""CambiarMiPin {"PinActual":"4321","PinNuevo":"1111"}""", "ADMIN.USUARIO_BLOQUEADO");
        await p.Falla(Ingreso("ana.rojas", "4321"), "ADMIN.USUARIO_BLOQUEADO");
    }

    /// <summary>
    /// Follows luis's effective and delegable permissions through individual grants and
    /// revocations, then checks what luis himself may pass on.
    /// </summary>
    [Fact]
    public async Task Los_permisos_se_conceden_revocan_y_delegan_sin_escalar()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();
        // Luis starts with ADMIN.EDITAR_USUARIO and ADMIN.CREAR_USUARIO.
        var luis = await PropietarioYUsuario(p, "ADMIN.EDITAR_USUARIO", "ADMIN.CREAR_USUARIO");

        // After this grant and the revocation on the next line, luis's effective permissions are
        // ADMIN.EDITAR_USUARIO and ADMIN.GESTIONAR_PERMISOS.
        await p.Exito($$"""ConcederPermisoPuntual {"UsuarioId":"{{luis}}","PermisoId":"{{Permiso("ADMIN.GESTIONAR_PERMISOS")}}"}""");
        await p.Exito($$"""RevocarPermisoPuntual {"UsuarioId":"{{luis}}","PermisoId":"{{Permiso("ADMIN.CREAR_USUARIO")}}"}""");
        // ADMIN.CREAR_USUARIO is no longer effective, so it cannot be marked delegable. A
        // delegable permission must be one the user currently holds.
        await p.Falla($$"""ConfigurarPermisosDelegables {"UsuarioId":"{{luis}}","PermisoIds":[{{Ids("ADMIN.CREAR_USUARIO")}}]}""", "ADMIN.DELEGABLE_EXCEDE_EFECTIVOS");
        await p.Exito($$"""ConfigurarPermisosDelegables {"UsuarioId":"{{luis}}","PermisoIds":[{{Ids("ADMIN.EDITAR_USUARIO")}}]}""");

        // Reads only the first element of the matrix result, so the three permissions looked up
        // below must all be in it. Each permission id maps to its (Efectivo, Delegable) pair.
        var matriz = (await p.Exito($$"""ObtenerMatrizPermisos {"UsuarioId":"{{luis}}"}"""))[0].GetProperty("Permisos").EnumerateArray()
            .ToDictionary(d => d.GetProperty("PermisoId").GetString()!, d => (d.GetProperty("Efectivo").GetBoolean(), d.GetProperty("Delegable").GetBoolean()));
        // ADMIN.EDITAR_USUARIO is held and delegable, ADMIN.GESTIONAR_PERMISOS is held but not
        // delegable, and the revoked ADMIN.CREAR_USUARIO is neither.
        Assert.Equal((true, true), matriz[Permiso("ADMIN.EDITAR_USUARIO")]);
        Assert.Equal((true, false), matriz[Permiso("ADMIN.GESTIONAR_PERMISOS")]);
        Assert.Equal((false, false), matriz[Permiso("ADMIN.CREAR_USUARIO")]);

        // Luis no supera su nivel ni otorga lo que no puede delegar; su supervisor valida con su PIN.
        await p.Exito(Ingreso("luis", "5678"));
        // Luis is logged in here. Even a permission he holds cannot be granted to himself, because
        // the target is not below his level.
        await p.Falla($$"""ConcederPermisoPuntual {"UsuarioId":"{{luis}}","PermisoId":"{{Permiso("ADMIN.EDITAR_USUARIO")}}"}""", "ADMIN.JERARQUIA_INSUFICIENTE");
        // A profile may contain only delegable permissions. ADMIN.GESTIONAR_PERMISOS is effective
        // but not delegable, so it is refused, while ADMIN.EDITAR_USUARIO on the next line is
        // accepted.
        await p.Falla($$"""CrearPerfilPermisos {"Nombre":"Caja","PermisoIds":[{{Ids("ADMIN.GESTIONAR_PERMISOS")}}]}""", "ADMIN.NO_ESCALADA");
        await p.Exito($$"""CrearPerfilPermisos {"Nombre":"Lectura","PermisoIds":[{{Ids("ADMIN.EDITAR_USUARIO")}}]}""");
        // On success AutorizarSupervisor returns the supervisor's user id. Failure depends on both
        // the permission (next line) and the PIN (the line after).
        Assert.Equal(luis, (await p.Exito($$"""AutorizarSupervisor {"TenantId":"{{Tenant}}","NombreUsuario":"luis","Pin":"5678","CodigoPermiso":"ADMIN.EDITAR_USUARIO"}""")).GetString());
        await p.Falla($$"""AutorizarSupervisor {"TenantId":"{{Tenant}}","NombreUsuario":"luis","Pin":"5678","CodigoPermiso":"ADMIN.CREAR_USUARIO"}""", "ADMIN.PERMISO_DENEGADO");
        await p.Falla($$"""AutorizarSupervisor {"TenantId":"{{Tenant}}","NombreUsuario":"luis","Pin":"0000","CodigoPermiso":"ADMIN.EDITAR_USUARIO"}""", "ADMIN.CREDENCIALES_INVALIDAS");

        // Una matriz nueva sin el permiso se lleva tambien su delegacion.
        await p.Exito(Ingreso("ana.rojas", "1234"));
        // The new matrix holds only ADMIN.CREAR_USUARIO. ADMIN.EDITAR_USUARIO was the only
        // delegable permission, so no delegable permission remains.
        await p.Exito($$"""AsignarPermisosUsuario {"UsuarioId":"{{luis}}","PermisoIds":[{{Ids("ADMIN.CREAR_USUARIO")}}],"NombreRolPersonalizado":"Jefe"}""");
        var delegables = (await p.Exito($$"""ObtenerMatrizPermisos {"UsuarioId":"{{luis}}"}"""))[0].GetProperty("Permisos").EnumerateArray();
        Assert.DoesNotContain(delegables, d => d.GetProperty("Delegable").GetBoolean());
    }

    /// <summary>
    /// The owner, acting on a subordinate, freezes, deactivates and reactivates the account, then
    /// changes its PIN. Afterwards the subordinate edits his own profile.
    /// </summary>
    [Fact]
    public async Task El_propietario_edita_desactiva_reactiva_y_cambia_el_pin_de_sus_subordinados()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();
        var luis = await PropietarioYUsuario(p, "ADMIN.EDITAR_USUARIO");

        // The "Congelado" state blocks login, as the next line shows, until ReactivarUsuario
        // restores the account.
        await p.Exito($$"""EditarUsuario {"UsuarioId":"{{luis}}","NombreCompleto":"Luis M","EstadoSeleccionado":"Congelado"}""");
        await p.Falla(Ingreso("luis", "5678"), "ADMIN.CREDENCIALES_INVALIDAS");
        await p.Exito($$"""ReactivarUsuario {"UsuarioId":"{{luis}}"}""");
        await p.Exito($$"""DesactivarUsuario {"UsuarioId":"{{luis}}"}""");
        // A deactivated user disappears from the selection list, leaving only the owner.
        Assert.Equal(1, (await p.Exito($$"""ListarUsuariosParaSeleccionar {"TenantId":"{{Tenant}}"}""")).GetArrayLength());
        await p.Exito($$"""ReactivarUsuario {"UsuarioId":"{{luis}}"}""");
        // ResetearPin requires the subordinate's current PIN (5678), not the owner's.
        await p.Falla($$"""ResetearPin {"UsuarioId":"{{luis}}","PinActual":"0000","NuevoPin":"2468"}""", "ADMIN.PIN_ACTUAL_INCORRECTO");
        await p.Exito($$"""ResetearPin {"UsuarioId":"{{luis}}","PinActual":"5678","NuevoPin":"2468"}""");

        // El unico propietario no se desactiva ni se edita a si mismo.
        var ana = (await p.Exito("ListarUsuarios")).EnumerateArray().First(u => u.GetProperty("NivelAutoridad").GetInt32() == 1).GetProperty("Id").GetString();
        // The session is the owner's own, so the hierarchy check refuses even her.
        await p.Falla($$"""DesactivarUsuario {"UsuarioId":"{{ana}}"}""", "ADMIN.JERARQUIA_INSUFICIENTE");

        // The new PIN 2468 works, and the login returns the name set by EditarUsuario above.
        var ingreso = await p.Exito(Ingreso("luis", "2468"));
        Assert.Equal("Luis M", ingreso.GetProperty("NombreCompleto").GetString());
        // ActualizarMiPerfil acts on the logged-in user, which is luis here, without taking an id.
        await p.Exito("""ActualizarMiPerfil {"NombreCompleto":"Luis Mora Solis"}""");
        // As a level-2 user, luis cannot edit the level-1 owner.
        await p.Falla($$"""EditarUsuario {"UsuarioId":"{{ana}}","NombreCompleto":"Ana","EstadoSeleccionado":"Inactivo"}""", "ADMIN.JERARQUIA_INSUFICIENTE");
        Assert.Contains((await p.Exito("ListarUsuarios")).EnumerateArray(), u => u.GetProperty("NombreCompleto").GetString() == "Luis Mora Solis");
    }

    /// <summary>
    /// A permission in a branch needs both the permission and an assignment to that branch.
    /// </summary>
    [Fact]
    public async Task Las_sucursales_asignadas_limitan_el_permiso_en_sucursal()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();
        var luis = await PropietarioYUsuario(p, "ADMIN.EDITAR_USUARIO");
        // The same command is reused below. Replace turns it into a check for ADMIN.CREAR_USUARIO.
        var verificar = $$"""VerificarPermisoEnSucursal {"UsuarioId":"{{luis}}","CodigoPermiso":"ADMIN.EDITAR_USUARIO","SucursalId":"{{Sucursal}}"}""";

        // Luis holds ADMIN.EDITAR_USUARIO, but without a branch assignment the answer is false.
        Assert.False((await p.Exito(verificar)).GetBoolean());
        await p.Exito($$"""AsignarUsuarioASucursal {"UsuarioId":"{{luis}}","SucursalId":"{{Sucursal}}"}""");
        Assert.Equal(Sucursal, (await p.Exito($$"""ObtenerSucursalesAsignadas {"UsuarioId":"{{luis}}"}"""))[0].GetString());
        Assert.True((await p.Exito(verificar)).GetBoolean());
        // The branch is now assigned, but luis does not hold ADMIN.CREAR_USUARIO, so the answer is
        // false.
        Assert.False((await p.Exito(verificar.Replace("EDITAR_USUARIO", "CREAR_USUARIO"))).GetBoolean());
        await p.Exito($$"""QuitarUsuarioDeSucursal {"UsuarioId":"{{luis}}","SucursalId":"{{Sucursal}}"}""");
        Assert.Equal(0, (await p.Exito($$"""ObtenerSucursalesAsignadas {"UsuarioId":"{{luis}}"}""")).GetArrayLength());
    }

    /// <summary>
    /// Covers the permission profiles, including the default ones that RestaurarPerfilesPorDefecto
    /// recreates.
    /// </summary>
    [Fact]
    public async Task Los_perfiles_se_crean_listan_eliminan_y_restauran()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();
        await p.Exito(PrimerPropietario());

        var perfiles = await p.Exito("ListarPerfilesPermisos");
        var administrador = perfiles.EnumerateArray().Single(x => x.GetProperty("Nombre").GetString() == "administrador");
        // The default "administrador" profile holds every administration permission definition.
        Assert.Equal(PermisosAdministracionCodigos.Length, administrador.GetProperty("CantidadPermisos").GetInt32());

        await p.Falla("""CrearPerfilPermisos {"Nombre":"Mesa","PermisoIds":[]}""", "ADMIN.PERFIL_SIN_PERMISOS");
        await p.Exito($$"""CrearPerfilPermisos {"Nombre":"Mesa","PermisoIds":[{{Ids("ADMIN.EDITAR_USUARIO")}}]}""");
        await p.Falla($$"""CrearPerfilPermisos {"Nombre":"Mesa","PermisoIds":[{{Ids("ADMIN.EDITAR_USUARIO")}}]}""", "ADMIN.PERFIL_NOMBRE_DUPLICADO");
        // Returns the number of default profiles recreated. It is 0 because none is missing, and
        // the custom "Mesa" profile does not count.
        Assert.Equal(0, (await p.Exito("RestaurarPerfilesPorDefecto")).GetInt32());

        await p.Exito($$"""EliminarPerfilPermisos {"PerfilId":"{{administrador.GetProperty("Id").GetString()}}"}""");
        var nombres = (await p.Exito("ListarPerfilesPermisos")).EnumerateArray().Select(x => x.GetProperty("Nombre").GetString()).ToList();
        Assert.Contains("Mesa", nombres);
        Assert.DoesNotContain("administrador", nombres);
        // Deleting "administrador" leaves one default profile missing, so the restore recreates
        // one. The deletion on the next line fails because the recreated profile does not have the
        // old id.
        Assert.Equal(1, (await p.Exito("RestaurarPerfilesPorDefecto")).GetInt32());
        await p.Falla($$"""EliminarPerfilPermisos {"PerfilId":"{{administrador.GetProperty("Id").GetString()}}"}""", "ADMIN.PERFIL_NO_ENCONTRADO");
    }

    /// <summary>
    /// The administration permission codes. Two counts depend on them: the "administrador" profile
    /// size and the first owner's full matrix.
    /// </summary>
    private static readonly string[] PermisosAdministracionCodigos =
        [.. Administracion.Application.PermisosAdministracion.Definiciones.Select(d => d.Codigo)];

    [Fact]
    public async Task El_catalogo_se_siembra_al_arrancar_y_acepta_codigos_nuevos_validos()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();

        // Seeding returns 0 here because the catalog was already seeded when the program started.
        Assert.Equal(0, (await p.Exito("SembrarPermisosAdministracion")).GetInt32());
        // The id that CrearPermiso returns matches Permiso("CAJA.PRUEBA"), which shows the id
        // comes from the code alone.
        Assert.Equal(Permiso("CAJA.PRUEBA"), (await p.Exito("""CrearPermiso {"Codigo":"CAJA.PRUEBA","Descripcion":"Prueba","Modulo":"Caja"}""")).GetString());
        await p.Falla("""CrearPermiso {"Codigo":"CAJA.PRUEBA","Descripcion":"Prueba","Modulo":"Caja"}""", "ADMIN.PERMISO_CODIGO_DUPLICADO");
        // A lowercase code is invalid.
        await p.Falla("""CrearPermiso {"Codigo":"caja.prueba","Descripcion":"Prueba","Modulo":"Caja"}""", "ADMIN.PERMISO_CODIGO_INVALIDO");

        // El primer propietario recibe todo el catalogo.
        var ana = (await p.Exito(PrimerPropietario())).GetProperty("UsuarioId").GetString();
        // Flattens every element of the matrix result, not just the first, so all modules are
        // counted.
        var matriz = (await p.Exito($$"""ObtenerMatrizPermisos {"UsuarioId":"{{ana}}"}""")).EnumerateArray().SelectMany(m => m.GetProperty("Permisos").EnumerateArray());
        // The count is the administration permissions, plus CatalogoPermisos.Definiciones, plus 1
        // for the CAJA.PRUEBA permission created above, which the owner also receives.
        Assert.Equal(PermisosAdministracionCodigos.Length + CatalogoPermisos.Definiciones.Count + 1, matriz.Count(d => d.GetProperty("Efectivo").GetBoolean()));
    }

    [Fact]
    public async Task La_sesion_es_una_sola_para_todos_los_modulos_y_los_comandos_de_sesion_la_cambian()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();
        // The assertions read the same IContextoSesion that the commands update, so they see the
        // session directly.
        var sesion = p.Servicios.GetRequiredService<IContextoSesion>();
        // Selecting a register needs an open session.
        await p.Falla("""SeleccionarCaja {"CajaId":"01JD00000000000000000000C1"}""", "ADMIN.SIN_SESION");

        await p.Exito(PrimerPropietario());
        Assert.True(sesion.HaySesionActiva);
        await p.Exito($$"""ActualizarSucursal {"SucursalId":"{{Sucursal}}"}""");
        await p.Exito("""SeleccionarCaja {"CajaId":"01JD00000000000000000000C1"}""");
        // The branch and register chosen by the commands show up in the shared session.
        Assert.Equal((Sucursal, "01JD00000000000000000000C1"), (sesion.SucursalId.ToString(), sesion.CajaId.ToString()));

        await p.Exito("CerrarSesion");
        // Closing the session also clears the tenant, not just the user.
        Assert.False(sesion.HaySesionActiva);
        Assert.Null(sesion.TenantId);
    }
}
