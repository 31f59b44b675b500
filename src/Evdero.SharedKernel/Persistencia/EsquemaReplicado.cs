namespace Evdero.SharedKernel.Persistencia;

/// <summary>
/// Constantes del esquema versionado de la base local que se replica con CR-SQLite
/// (<see cref="ExtensionCrSqlite.MarcarComoCrr"/> sobre cada tabla).
/// </summary>
public static class EsquemaReplicado
{
    /// <summary>
    /// Version actual del esquema replicado.
    /// </summary>
    public const int Version = 7;

    // Tablas que se replican.
    public static readonly IReadOnlyList<string> Tablas =
    [
        "Cuentas",
        "LineasCuenta",
        "TurnosCaja",
        "ComprobantesElectronicos",
        "ConsecutivosFiscales",
        "PuntosEmisionFiscal",
        "TerminalesFiscales",
        "Usuarios",
        "UsuariosPermisos",
        "UsuariosPermisosDelegables",
        "UsuariosSucursalesAsignadas",
        "Permisos",
        "PerfilesPermisos",
        "PerfilesPermisosItems",
        "Sucursales",
    ];
}
