/*
 * Holds, in code, the permission codes of the modules other than administration as triples of
 * code, description and owning module, which startup reads to seed the administration permission
 * catalogue.
 */
namespace Evdero;

/// <summary>
/// Los permisos de los demas modulos, sembrados al arrancar en el catalogo de Administracion (antes de que exista el
/// primer propietario, que recibe todo el catalogo). Cada modulo agrega aqui sus codigos, una linea cada uno:
/// <c>("MODULO.ACCION", "Descripcion", "Modulo")</c>. Los de Administracion estan en <c>PermisosAdministracion</c>.
/// </summary>
public static class CatalogoPermisos
{
    /// <summary>
    /// Built once by the initializer, so every read returns the same list. It holds 23 entries: 1
    /// Configuracion, 1 Crm, 5 Inventario, 7 Caja and 9 PuntoDeVenta. The code prefix does not
    /// always match the module name: POS.* codes belong to "PuntoDeVenta" and CONFIG.* to
    /// "Configuracion". Anything grouping by module should therefore use the third field rather
    /// than split the code.
    /// </summary>
    public static IReadOnlyList<(string Codigo, string Descripcion, string Modulo)> Definiciones { get; } =
    [
        ("CONFIG.OVERRIDE_NORMATIVO", "Cambiar un valor de configuracion definido por ley", "Configuracion"),
        ("CRM.EDITAR_CLIENTE", "Crear y editar clientes", "Crm"),
        ("INVENTARIO.GESTIONAR_CATALOGO", "Gestionar categorías, subcategorías e impuestos adicionales del catálogo", "Inventario"),
        ("INVENTARIO.CREAR_PRODUCTO", "Crear productos y combos del catálogo", "Inventario"),
        ("INVENTARIO.EDITAR_PRODUCTO", "Editar productos y su precio base", "Inventario"),
        ("INVENTARIO.ELIMINAR_PRODUCTO", "Eliminar productos del catálogo", "Inventario"),
        ("INVENTARIO.INACTIVAR_PRODUCTO", "Inactivar y reactivar productos", "Inventario"),
        ("CAJA.ABRIR_TURNO", "Abrir turnos de caja", "Caja"),
        ("CAJA.CERRAR_TURNO", "Cerrar turnos de caja con su arqueo", "Caja"),
        ("CAJA.REABRIR_TURNO", "Reabrir turnos cerrados", "Caja"),
        ("CAJA.REGISTRAR_MOVIMIENTO", "Registrar movimientos de efectivo", "Caja"),
        ("CAJA.AUTORIZAR_MOVIMIENTO", "Autorizar movimientos de efectivo sobre el umbral", "Caja"),
        ("CAJA.VER_ESPERADO", "Ver el efectivo esperado, turnos, movimientos y SINPE entrantes", "Caja"),
        ("CAJA.LIQUIDAR_SERVICIO10", "Liquidar el 10 % de servicio", "Caja"),
        ("POS.GESTIONAR_SALON", "Configurar las áreas y mesas del salón", "PuntoDeVenta"),
        ("POS.AGREGAR_ITEM", "Abrir cuentas, agregar productos y cambiar sus líneas", "PuntoDeVenta"),
        ("POS.MODIFICAR_PRECIO", "Cambiar el precio de una línea de cuenta", "PuntoDeVenta"),
        ("POS.ANULAR_ITEM", "Anular una línea de cuenta", "PuntoDeVenta"),
        ("POS.ANULAR_CUENTA", "Anular una cuenta sin cobrarla", "PuntoDeVenta"),
        ("POS.APLICAR_DESCUENTO", "Aplicar descuentos y el servicio a una cuenta o línea", "PuntoDeVenta"),
        ("POS.DIVIDIR_CUENTA", "Generar subcuentas, mover y dividir líneas", "PuntoDeVenta"),
        ("POS.COBRAR", "Cobrar una cuenta", "PuntoDeVenta"),
        ("POS.REABRIR_CUENTA", "Reabrir una cuenta cobrada en el turno abierto", "PuntoDeVenta"),
    ];
}
