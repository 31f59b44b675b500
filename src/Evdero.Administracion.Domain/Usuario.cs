using Evdero.SharedKernel;
using ByteAether.Ulid;

namespace Evdero.Administracion.Domain;

/// <summary>
/// Lower NivelAutoridad means more authority. Estado starts as Pendiente, leaves it only through
/// AsignarPermisos, and never returns to it.
/// </summary>
public sealed class Usuario : EntidadBase, IAuditable
{
    public Ulid TenantId { get; private set; }
    public string NombreUsuario { get; private set; }
    public string NombreCompleto { get; private set; }

    public string PinHash { get; private set; }
    public int NivelAutoridad { get; private set; }
    public EstadoUsuario Estado { get; private set; } = EstadoUsuario.Pendiente;
    public EstadoUsuario? EstadoDeseado { get; private set; }

    /// <summary>
    /// Frase de elegida por el creador para mostrar el rol real del empleado
    /// </summary>
    public string NombreRolPersonalizado { get; private set; }
    public byte[]? FotoPerfil { get; private set; }
    public Ulid? CreadoPorUsuarioId { get; private set; }
    public Ulid? SucursalPrincipalId { get; private set; }
    public int IntentosFallidos { get; private set; }
    public DateTimeOffset? BloqueadoHasta { get; private set; }

    public DateTimeOffset CreadoEn { get; set; }
    public DateTimeOffset ActualizadoEn { get; set; }

    public IReadOnlyCollection<UsuarioPermiso> AjustesPuntuales => _ajustesPuntuales.AsReadOnly();
    public IReadOnlyCollection<UsuarioPermisoDelegable> PermisosDelegables => _permisosDelegables.AsReadOnly();
    public IReadOnlyCollection<UsuarioSucursalAsignada> SucursalesAsignadas => _sucursalesAsignadas.AsReadOnly();

    private readonly List<UsuarioPermiso> _ajustesPuntuales = [];
    private readonly List<UsuarioPermisoDelegable> _permisosDelegables = [];
    private readonly List<UsuarioSucursalAsignada> _sucursalesAsignadas = [];

    private Usuario(
        Ulid tenantId,
        string nombreUsuario,
        string nombreCompleto,
        string pinHash,
        int nivelAutoridad,
        EstadoUsuario? estadoDeseado,
        Ulid? creadoPorUsuarioId,
        Ulid? sucursalPrincipalId)
    {
        TenantId = tenantId;
        NombreUsuario = nombreUsuario;
        NombreCompleto = nombreCompleto;
        PinHash = pinHash;
        NivelAutoridad = nivelAutoridad;
        Estado = EstadoUsuario.Pendiente; //Nace pendiente
        // A null desired state becomes Activo, so the user is active as soon as permissions are
        // first assigned.
        EstadoDeseado = estadoDeseado ?? EstadoUsuario.Activo; //Estado que establece el admin de la sucursal o usuario
        NombreRolPersonalizado = string.Empty;
        CreadoPorUsuarioId = creadoPorUsuarioId;
        SucursalPrincipalId = sucursalPrincipalId;
    }

    //constructor sin parametros (solo pa usar EF) y no marcarlo precisamente como Nullable lo del (!)
    private Usuario()
    {
        // EF fills these after materialization.
        NombreUsuario = null!;
        NombreCompleto = null!;
        PinHash = null!;
        NombreRolPersonalizado = null!;
    }

    public static Result<Usuario> Crear(
        Ulid tenantId,
        string nombreUsuario,
        string nombreCompleto,
        string pinHash,
        int nivelAutoridad,
        Ulid? creadoPorUsuarioId,
        EstadoUsuario? estadoDeseado = null,
        Ulid? sucursalPrincipalId = null)
    {

        // Zero is accepted and is the highest authority this check allows.
        if (nivelAutoridad < 0)
        {
            return Result.Fallido<Usuario>("ADMIN.NIVEL_AUTORIDAD_INVALIDO", "El nivel de autoridad no puede ser negativo.");
        }

        //Validaciones del nombre de usuario
        if (string.IsNullOrWhiteSpace(nombreUsuario) || nombreUsuario.Contains(' ', StringComparison.Ordinal))
        {
            return Result.Fallido<Usuario>("ADMIN.NOMBRE_USUARIO_INVALIDO", "El nombre de usuario no puede estar vacío ni contener espacios.");
        }

        if (string.IsNullOrWhiteSpace(nombreCompleto))
        {
            return Result.Fallido<Usuario>("ADMIN.NOMBRE_COMPLETO_VACIO", "El nombre completo no puede estar vacío.");
        }

        if (string.IsNullOrWhiteSpace(pinHash))
        {
            return Result.Fallido<Usuario>("ADMIN.PIN_HASH_VACIO", "El usuario debe crearse con un PIN ya hasheado.");
        }

        // Names are stored trimmed. The PIN hash is stored exactly as given.
        return Result.Exitoso(new Usuario(tenantId, nombreUsuario.Trim(), nombreCompleto.Trim(), pinHash, nivelAutoridad, estadoDeseado, creadoPorUsuarioId, sucursalPrincipalId));
    }

    public Result ActualizarDatos(string nombreCompleto)
    {
        if (string.IsNullOrWhiteSpace(nombreCompleto))
        {
            return Result.Fallido("ADMIN.NOMBRE_COMPLETO_VACIO", "El nombre completo no puede estar vacío.");
        }

        NombreCompleto = nombreCompleto.Trim();
        return Result.Exitoso();
    }

    /// <summary>
    /// Once the user has left Pendiente this does nothing and reports nothing.
    /// </summary>
    public void ActualizarEstadoDeseado(EstadoUsuario nuevo)
    {
        //Si aun no recibe los permisos puede actualizar solo el estado deseado que quiere que se le asigne una vez llegue los permisos
        if (Estado == EstadoUsuario.Pendiente)
        {
            EstadoDeseado = nuevo;
        }
    }

    public void ActualizarFotoPerfil(byte[] foto)
    {
        FotoPerfil = foto;
    }

    public void AsignarPermisos(IReadOnlyCollection<Ulid> permisoIds, string nombreRolPersonalizado, Ulid otorgadoPorUsuarioId)
    {
        // Replaces every adjustment, revocations included, with concessions. Delegables are not
        // touched here. RecortarDelegablesFueraDe brings them back in line with the new matrix.
        _ajustesPuntuales.Clear();

        // Distinct keeps one adjustment per permission.
        foreach (var permisoId in permisoIds.Distinct())
        {
            _ajustesPuntuales.Add(new UsuarioPermiso(permisoId, TipoAjustePermiso.Concesion, otorgadoPorUsuarioId));
        }

        NombreRolPersonalizado = nombreRolPersonalizado.Trim();

        //Al asignarse los permisos sale del estado pendiente con el estado deseado que tenga
        if (Estado == EstadoUsuario.Pendiente)
        {
            // Only the first assignment applies EstadoDeseado. Later calls keep the current
            // Estado.
            Estado = EstadoDeseado ?? EstadoUsuario.Activo;
            EstadoDeseado = null;
        }
    }

    public Result CambiarEstado(EstadoUsuario nuevo)
    {
        //Primero se le asignan los permisos
        if (Estado == EstadoUsuario.Pendiente)
        {
            return Result.Fallido("ADMIN.USUARIO_PENDIENTE_DE_PERMISOS", "El usuario todavía no tiene permisos asignados - asignale su matriz de permisos primero.");
        }

        if (nuevo == EstadoUsuario.Pendiente)
        {
            return Result.Fallido("ADMIN.ESTADO_PENDIENTE_INVALIDO", "Pendiente es un estado interno, no se asigna manualmente.");
        }

        // Clearing the desired state keeps it from being applied on a later assignment.
        Estado = nuevo;
        EstadoDeseado = null;

        return Result.Exitoso();
    }

    /// <summary>
    /// Reemplaza el hash de PIN y adicionalmente desbloquea y pone en 0 los intentos fallidos,
    /// ya que el PIN se restablece y se empieza de cero
    /// </summary>
    /// <param name="nuevoPinHash">El nuevo hash del PIN</param>
    public void CambiarPinHash(string nuevoPinHash)
    {
        PinHash = nuevoPinHash;
        IntentosFallidos = 0;
        BloqueadoHasta = null;
    }

    //metodos para determina si el usuario esta dentro del limite para activar el bloqueo
    public bool EstaBloqueado(DateTimeOffset ahora) => BloqueadoHasta is { } hasta && hasta > ahora;
    /// <summary>
    /// With a maximum of 3, the first two failures only count. The third sets BloqueadoHasta to
    /// ahora plus the duration and resets the counter to 0, so after the lock the user has 3 tries
    /// again. A maximum of 1 or less locks on every failure.
    /// </summary>
    public void RegistrarIntentoFallido(int intentosMaximos, TimeSpan duracionBloqueo, DateTimeOffset ahora)
    {
        IntentosFallidos++;
        if (IntentosFallidos >= intentosMaximos)
        {
            BloqueadoHasta = ahora + duracionBloqueo;
            IntentosFallidos = 0;
        }
    }
    public void RegistrarAutenticacionExitosa()
    {
        IntentosFallidos = 0;
        BloqueadoHasta = null;
    }

    public void AjustarPermisoPuntual(Ulid permisoId, TipoAjustePermiso tipo, Ulid otorgadoPorUsuarioId)
    {
        // The old adjustment is removed first so each permission keeps a single adjustment.
        _ajustesPuntuales.RemoveAll(a => a.PermisoId == permisoId);
        _ajustesPuntuales.Add(new UsuarioPermiso(permisoId, tipo, otorgadoPorUsuarioId));

        if (tipo == TipoAjustePermiso.Revocacion)
        {
            // A revoked permission cannot stay delegable.
            _permisosDelegables.RemoveAll(d => d.PermisoId == permisoId);
        }
    }

    /// <summary>
    /// Reemplaza el conjunto de permisos que este Usuario pueda estar asignando en un futuro
    /// </summary>
    public Result DefinirPermisosDelegables(IReadOnlyCollection<Ulid> permisoIds, Ulid definidoPorUsuarioId, IReadOnlySet<Ulid> permisosEfectivos)
    {
        // Validation runs before clearing, so a rejected call leaves the previous set intact. An
        // empty collection clears all delegables.
        if (permisoIds.Any(id => !permisosEfectivos.Contains(id)))
        {
            return Result.Fallido("ADMIN.DELEGABLE_EXCEDE_EFECTIVOS", "El conjunto delegable no puede incluir permisos que el usuario no tiene como efectivos.");
        }

        _permisosDelegables.Clear();
        foreach (var permisoId in permisoIds.Distinct())
        {
            _permisosDelegables.Add(new UsuarioPermisoDelegable(permisoId, definidoPorUsuarioId));
        }

        return Result.Exitoso();
    }

    /// <summary>
    /// Retira del conjunto delegable los permisos que ya no figuran como efectivos en la matriz del usuario
    /// <br/>
    /// Asi un cambio de la matriz permite no dejar el delegable con entradas inconsistentes
    /// </summary>
    public void RecortarDelegablesFueraDe(IReadOnlySet<Ulid> permisosEfectivos)
    {
        _permisosDelegables.RemoveAll(d => !permisosEfectivos.Contains(d.PermisoId));
    }

    public HashSet<Ulid> CalcularPermisosEfectivos()
    {
        return CalculadoraPermisosEfectivos.Calcular(_ajustesPuntuales);
    }

    public HashSet<Ulid> ObtenerDelegables()
    {
        // A new set on each call. Duplicates collapse.
        var delegables = new HashSet<Ulid>();
        foreach (var id in _permisosDelegables.Select(d => d.PermisoId))
        {
            delegables.Add(id);
        }

        return delegables;
    }

    /// <summary>
    /// Asigna la sucursal indicada a este usuario
    /// </summary>
    public void AsignarSucursal(Ulid sucursalId, Ulid asignadoPorUsuarioId)
    {
        // Idempotent: the first assignment and its asignadoPor are kept.
        if (_sucursalesAsignadas.Any(s => s.SucursalId == sucursalId))
        {
            return;
        }

        _sucursalesAsignadas.Add(new UsuarioSucursalAsignada(sucursalId, asignadoPorUsuarioId));
    }

    /// <summary>
    /// Desasigna la sucursal indicada
    /// </summary>
    public void QuitarSucursal(Ulid sucursalId)
    {
        // Does nothing if the branch is not assigned.
        _sucursalesAsignadas.RemoveAll(s => s.SucursalId == sucursalId);
    }

    /// <summary>
    /// Retorna true si el usuario tiene asignada la sucursal indicada
    /// </summary>
    public bool TieneSucursalAsignada(Ulid sucursalId)
    {
        return _sucursalesAsignadas.Any(s => s.SucursalId == sucursalId);
    }
}
