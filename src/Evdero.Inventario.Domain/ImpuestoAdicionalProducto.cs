using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Domain;

/// <summary>
/// Impuesto adicional declarado (ISC 08, redondeos 09-12) de un producto.
/// </summary>
public sealed class ImpuestoAdicionalProducto : EntidadBase
{
    /// <summary>
    /// ProductoVenta.AgregarImpuestoAdicional builds this after rejecting a repeated code and a
    /// value out of range for tipoCalculo.
    /// </summary>
    internal ImpuestoAdicionalProducto(CodigoImpuestoAdicional codigo, TipoCalculoImpuestoAdicional tipoCalculo, decimal valor)
    {
        Codigo = codigo;
        TipoCalculo = tipoCalculo;
        Valor = valor;
    }

    private ImpuestoAdicionalProducto() { }

    /// <summary>
    /// Código del tributo (<see cref="CodigoImpuestoAdicional"/>).
    /// </summary>
    public CodigoImpuestoAdicional Codigo { get; private set; }

    public TipoCalculoImpuestoAdicional TipoCalculo { get; private set; }
    /// <summary>
    /// This is a percentage in (0, 100] for Porcentual, and an amount per unit above 0 for
    /// MontoFijoPorUnidad.
    /// </summary>
    public decimal Valor { get; private set; }
}
