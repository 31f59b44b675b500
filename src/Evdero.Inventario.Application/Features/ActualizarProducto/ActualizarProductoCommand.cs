/*
 * Carries every editable field of a product for a full update. Category, subcategory, CABYS code
 * and preparation time are nullable and may be absent; the handler trims Codigo for its duplicate
 * check.
 */
using ByteAether.Ulid;
using Evdero.Inventario.Domain;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.ActualizarProducto;

public sealed record ActualizarProductoCommand(
    Ulid ProductoId,
    string Codigo,
    string Nombre,
    Ulid? CategoriaId,
    Ulid? SubcategoriaId,
    string? CodigoCabys,
    CodigoTarifaIva CodigoTarifaIva,
    decimal TasaIva,
    string UnidadMedidaFiscal,
    Dinero PrecioBase,
    decimal CostoDirecto,
    decimal CostoIndirecto,
    decimal MargenGanancia,
    UnidadVenta UnidadVenta,
    bool EsEntradaPorDefecto,
    bool AplicaEnvioACocina,
    TimeSpan? TiempoPreparacion);
