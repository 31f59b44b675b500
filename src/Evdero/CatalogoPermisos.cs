namespace Evdero;

/// <summary>
/// Los permisos de los demas modulos, sembrados al arrancar en el catalogo de Administracion (antes de que exista el
/// primer propietario, que recibe todo el catalogo). Cada modulo agrega aqui sus codigos, una linea cada uno:
/// <c>("MODULO.ACCION", "Descripcion", "Modulo")</c>. Los de Administracion estan en <c>PermisosAdministracion</c>.
/// </summary>
public static class CatalogoPermisos
{
    public static IReadOnlyList<(string Codigo, string Descripcion, string Modulo)> Definiciones { get; } =
    [
        ("CONFIG.OVERRIDE_NORMATIVO", "Cambiar un valor de configuracion definido por ley", "Configuracion"),
        ("CRM.EDITAR_CLIENTE", "Crear y editar clientes", "Crm"),
    ];
}
