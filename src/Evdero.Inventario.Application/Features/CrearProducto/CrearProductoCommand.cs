using Evdero.Inventario.Domain;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.CrearProducto;

/// <summary>Alta de un producto; si es combo, con sus componentes.</summary>
public sealed record CrearProductoCommand(
    string Codigo, string Nombre, Ulid? CategoriaId,
    string CodigoCabys, CodigoTarifaIva CodigoTarifaIva, decimal TasaIva, string UnidadMedidaFiscal,
    Dinero PrecioBase, bool AplicaServicio10, UnidadVenta UnidadVenta,
    string? ImagenPath = null, bool EsCombo = false, Ulid? SubcategoriaId = null,
    decimal CostoDirecto = 0, decimal CostoIndirecto = 0, decimal MargenGanancia = 0,
    bool EsEntradaPorDefecto = false, bool AplicaEnvioACocina = true, TimeSpan? TiempoPreparacion = null,
    IReadOnlyList<ComponenteComboSemilla>? Componentes = null);
