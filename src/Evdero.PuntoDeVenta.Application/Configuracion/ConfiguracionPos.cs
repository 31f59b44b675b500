using Evdero.SharedKernel.Configuracion;

namespace Evdero.PuntoDeVenta.Application.Configuracion;

/// <summary>
/// Configuración del punto de venta: el porcentaje del servicio de salón y los decimales del precio base.
/// </summary>
public sealed class ConfiguracionPos
{
    /// <summary>
    /// Set per country. The value is a percentage, so the default 10 means ten percent of the base.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Pais, Tipo = TipoDatoOpcion.Porcentaje,
        Descripcion = "Porcentaje del servicio de salón (Ley 2460)")]
    public decimal PorcentajeServicio { get; init; } = 10m;

    /// <summary>
    /// Set per branch. The default of 5 keeps five decimals when the base price is derived from an
    /// edited price with VAT.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Sucursal, Alcance = AlcanceOpcion.Sucursal, Tipo = TipoDatoOpcion.Entero,
        Descripcion = "Decimales con que se guarda el precio base al editar el precio con IVA de una línea")]
    public int DecimalesPrecioBase { get; init; } = 5;
}
