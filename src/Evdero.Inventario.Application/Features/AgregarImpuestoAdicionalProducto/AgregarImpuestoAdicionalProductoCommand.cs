using Evdero.Inventario.Domain;

namespace Evdero.Inventario.Application.Features.AgregarImpuestoAdicionalProducto;

/// <summary>Agrega un impuesto adicional (selectivo de consumo, bebidas, tabaco…) a un producto.</summary>
public sealed record AgregarImpuestoAdicionalProductoCommand(Ulid ProductoId, CodigoImpuestoAdicional Codigo, TipoCalculoImpuestoAdicional TipoCalculo, decimal Valor);
