namespace Evdero.Notificaciones.Application;

/// <summary>Catálogo de permisos del módulo de notificaciones.</summary>
/// <remarks>
/// El módulo no expone operaciones administrables por permiso, por lo que no
/// define permisos.
/// </remarks>
public static class PermisosNotificaciones
{
    /// <summary>Clave del módulo, coincide con el nombre del proyecto.</summary>
    public const string Modulo = "Notificaciones";

    /// <summary>Definiciones de permisos (vacío: módulo sin permisos administrables).</summary>
    public static IReadOnlyList<(string Codigo, string Accion)> Definiciones { get; } =
        Array.Empty<(string, string)>();
}
