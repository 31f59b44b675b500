using ByteAether.Ulid;
using Evdero.Inventario.Domain.Enums;

namespace Evdero.Inventario.Application.Features.ActualizarProducto;

public sealed record ActualizarProductoCommand(
    Ulid ProductoId,
    string Codigo,
    string Nombre,
    Ulid? CategoriaId,
    Ulid? SubcategoriaId,
    string? CodigoCabys,
    string? CodigoTarifaIva,
    decimal TasaIva,
    UnidadMedidaFiscal? UnidadMedidaFiscal,
    decimal PrecioBase,
    decimal CostoDirecto,
    decimal CostoIndirecto,
    decimal MargenGanancia,
    UnidadVentaProducto UnidadVenta,
    bool EsEntradaPorDefecto,
    bool AplicaEnvioACocina,
    int TiempoPreparacion);
