namespace Evdero.Administracion.Application;

/// <summary>Catálogo de permisos del módulo de administración, sembrado al arrancar.</summary>
public static class PermisosAdministracion
{
    /// <summary>Clave del módulo, coincide con el nombre del proyecto.</summary>
    public const string Modulo = "Administracion";

    /// <summary>Definiciones de permisos: código y acción que habilita.</summary>
    public static IReadOnlyList<(string Codigo, string Accion)> Definiciones { get; } =
    [
        ("ADMIN.CREAR_USUARIO", "Crear usuarios"),
        ("ADMIN.EDITAR_USUARIO", "Ver y editar usuarios"),
        ("ADMIN.DESACTIVAR_USUARIO", "Desactivar y reactivar usuarios"),
        ("ADMIN.RESETEAR_PIN", "Cambiar el PIN de otros usuarios"),
        ("ADMIN.GESTIONAR_PERMISOS", "Asignar permisos y perfiles"),
        ("ADMIN.GESTIONAR_DELEGACION", "Configurar permisos delegables"),
        ("ADMIN.GESTIONAR_ASIGNACION_SUCURSAL", "Asignar usuarios a sucursales"),
    ];
}
