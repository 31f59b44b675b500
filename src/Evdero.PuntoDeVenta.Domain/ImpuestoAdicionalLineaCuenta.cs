using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Domain;

/// <summary>
/// Impuesto adicional (además del IVA) copiado del producto a la línea al crearla, con el
/// código de Hacienda del impuesto.
/// </summary>
public sealed class ImpuestoAdicionalLineaCuenta : EntidadBase
{
    /// <summary>
    /// Internal: LineaCuenta builds these when a line is created or divided, and the private
    /// setters keep them unchanged afterwards.
    /// </summary>
    internal ImpuestoAdicionalLineaCuenta(string codigo, TipoCalculoImpuestoAdicional tipoCalculo, decimal valor)
    {
        Codigo = codigo;
        TipoCalculo = tipoCalculo;
        Valor = valor;
    }

    // EF Core.
    private ImpuestoAdicionalLineaCuenta() => Codigo = null!;

    public string Codigo { get; private set; }
    public TipoCalculoImpuestoAdicional TipoCalculo { get; private set; }

    /// <summary>Porcentaje sobre la base descontada, o monto fijo por unidad.</summary>
    public decimal Valor { get; private set; }
}
