using ByteAether.Ulid;
using Evdero.Administracion.Application.Configuracion;
using Evdero.Administracion.Application.Puertos;
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.CrearUsuario;

/// <summary>
/// Crea un usuario nuevo. Solo lo puede hacer un ejecutor autorizado para el permiso
/// <c>ADMIN.CREAR_USUARIO</c>, y solo para niveles de autoridad inferiores al propio.
/// </summary>
/// <remarks>
/// <para>
/// Hasheamos el PIN con el puerto de hasheo ANTES de crear la entidad - el dominio nunca ve el PIN en texto
/// plano. Esto cumple la regla de Clean Architecture: el dominio no sabe de algoritmos de hasheo.
/// </para>
/// <para>
/// Validamos la restriccion de no-escalada usando <c>NivelAutoridad</c> directamente: un numero menor indica
/// mas autoridad, asi que solo se aceptan niveles con un numero mayor al del ejecutor. Nadie puede crear un
/// usuario de su mismo nivel.
/// </para>
/// </remarks>
public sealed class CrearUsuarioHandler
{
    private readonly ServicioAutorizacion _autorizacion;
    private readonly IUsuarioRepository _usuarios;
    private readonly IHasherPin _hasher;
    private readonly IProveedorConfiguracion _configuracion;
    private readonly IContextoSesion _sesion;

    public CrearUsuarioHandler(
        ServicioAutorizacion autorizacion,
        IUsuarioRepository usuarios,
        IHasherPin hasher,
        IProveedorConfiguracion configuracion,
        IContextoSesion sesion)
    {
        _autorizacion = autorizacion;
        _usuarios = usuarios;
        _hasher = hasher;
        _configuracion = configuracion;
        _sesion = sesion;
    }

    public async Task<Result<Ulid>> Handle(CrearUsuarioCommand comando, CancellationToken ct)
    {
        var resultadoEjecutor = await _autorizacion.AutorizarEjecutorAsync("ADMIN.CREAR_USUARIO", ct);
        // On failure, the caller gets the authorization error unchanged.
        if (resultadoEjecutor.EsFallido) return Result.Fallido<Ulid>(resultadoEjecutor.Error);
        var ejecutor = resultadoEjecutor.Valor;
        var tenantId = _sesion.TenantId!.Value;

        // A lower number means more authority. An executor at level 2 can create level 3 or
        // higher, while 2 and 1 are rejected.
        if (comando.NivelAutoridad <= ejecutor.NivelAutoridad)
        {
            return Result.Fallido<Ulid>(
                "ADMIN.NO_ESCALADA_NIVEL",
                "Solo se pueden crear usuarios de nivel de autoridad inferior al propio.");
        }

        // Uses the session's branch, so a per-branch LongitudPin applies to the new user's PIN.
        var configuracion = _configuracion.Obtener<ConfiguracionAdministracion>(
            new ContextoConfiguracion(tenantId, _sesion.SucursalId));

        var validacionPin = ValidadorPin.Validar(comando.Pin, configuracion);
        if (validacionPin.EsFallido) return Result.Fallido<Ulid>(validacionPin.Error);

        // The trimmed name is both checked for duplicates and stored, so " ana" collides with
        // "ana".
        var nombreUsuario = comando.NombreUsuario.Trim();
        if (await _usuarios.ExisteNombreUsuarioAsync(tenantId, nombreUsuario, ct))
        {
            return Result.Fallido<Ulid>(
                "ADMIN.NOMBRE_USUARIO_DUPLICADO",
                $"Ya existe un usuario '{nombreUsuario}' en esta empresa.");
        }

        // Hashing happens only after every check has passed.
        var pinHasheado = _hasher.Hashear(comando.Pin);

        // creadoPorUsuarioId links the new user to the executor who created it.
        var crearResultado = Usuario.Crear(
            tenantId,
            nombreUsuario,
            comando.NombreCompleto,
            pinHasheado,
            comando.NivelAutoridad,
            creadoPorUsuarioId: ejecutor.Id,
            estadoDeseado: comando.EstadoDeseado,
            sucursalPrincipalId: comando.SucursalPrincipalId);

        // A domain rejection returns before AgregarAsync, so nothing is added.
        if (crearResultado.EsFallido) return Result.Fallido<Ulid>(crearResultado.Error);

        // La foto se asigna aparte porque es opcional y ruidosa para el caso normal.
        if (comando.FotoPerfil is not null)
        {
            crearResultado.Valor.ActualizarFotoPerfil(comando.FotoPerfil);
        }

        await _usuarios.AgregarAsync(crearResultado.Valor, ct);
        await _usuarios.GuardarCambiosAsync(ct);

        return Result.Exitoso(crearResultado.Valor.Id);
    }
}
