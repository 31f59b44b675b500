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
        ("CAJA.ABRIR_TURNO", "Abrir turnos de caja", "Caja"),
        ("CAJA.CERRAR_TURNO", "Cerrar turnos de caja con su arqueo", "Caja"),
        ("CAJA.REABRIR_TURNO", "Reabrir turnos cerrados", "Caja"),
        ("CAJA.REGISTRAR_MOVIMIENTO", "Registrar movimientos de efectivo", "Caja"),
        ("CAJA.AUTORIZAR_MOVIMIENTO", "Autorizar movimientos de efectivo sobre el umbral", "Caja"),
        ("CAJA.VER_ESPERADO", "Ver el efectivo esperado, turnos, movimientos y SINPE entrantes", "Caja"),
        ("CAJA.LIQUIDAR_SERVICIO10", "Liquidar el 10 % de servicio", "Caja"),
    ];
}
