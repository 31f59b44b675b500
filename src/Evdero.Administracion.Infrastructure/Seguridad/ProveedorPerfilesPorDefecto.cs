using Evdero.Administracion.Application.Puertos;

namespace Evdero.Administracion.Infrastructure.Seguridad;

/// <summary>
/// Tabla propia de administración con los perfiles sugeridos. Un perfil cuyos códigos no están en el catálogo se
/// omite al sembrar o restaurar.
/// </summary>
public sealed class ProveedorPerfilesPorDefecto : IProveedorPerfilesPorDefecto
{
    /// <summary>
    /// The same code may appear in several profiles, such as CAJA.ABRIR_TURNO in supervisor and
    /// cajero. A profile whose codes are missing from the catalog is skipped as a whole when
    /// seeding or restoring.
    /// </summary>
    private static readonly (string Slug, string[] CodigosPermiso)[] Definiciones =
    [
        ("administrador", ["ADMIN.CREAR_USUARIO", "ADMIN.EDITAR_USUARIO", "ADMIN.DESACTIVAR_USUARIO", "ADMIN.RESETEAR_PIN",
            "ADMIN.GESTIONAR_PERMISOS", "ADMIN.GESTIONAR_DELEGACION", "ADMIN.GESTIONAR_ASIGNACION_SUCURSAL"]),
        ("supervisor", ["CAJA.ABRIR_TURNO", "CAJA.CERRAR_TURNO", "CAJA.REABRIR_TURNO", "CAJA.AUTORIZAR_MOVIMIENTO",
            "CAJA.REGISTRAR_MOVIMIENTO", "CAJA.VER_ESPERADO", "POS.ANULAR_ITEM", "POS.ANULAR_CUENTA",
            "POS.APLICAR_DESCUENTO", "POS.REABRIR_CUENTA", "POS.AGREGAR_ITEM", "POS.COBRAR"]),
        ("cajero", ["CAJA.ABRIR_TURNO", "CAJA.CERRAR_TURNO", "CAJA.REGISTRAR_MOVIMIENTO", "POS.AGREGAR_ITEM",
            "POS.DIVIDIR_CUENTA", "POS.COBRAR"]),
        ("salonero", ["POS.AGREGAR_ITEM", "POS.DIVIDIR_CUENTA", "POS.GESTIONAR_SALON"]),
    ];

    /// <summary>
    /// Every call returns the same static array, so all callers share one instance and its inner
    /// code arrays.
    /// </summary>
    public IReadOnlyList<(string Slug, string[] CodigosPermiso)> ObtenerDefiniciones() => Definiciones;
}
