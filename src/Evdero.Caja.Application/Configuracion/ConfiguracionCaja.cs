using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Caja.Application.Configuracion;

/// <summary>
/// Opciones configurables del módulo Caja. Llegan validadas y materializadas
/// desde <see cref="IContextoConfiguracion{TOpciones}"/>: el módulo no lee
/// <c>appsettings</c> ni indexa diccionarios — recibe estos objetos
/// estrictamente tipados.
/// </summary>
/// <remarks>
/// <para>
/// Son opciones "borde" — tolerancias y plazos que el negocio puede ajustar
/// sin deploy.
/// </para>
/// <para>
/// Cada umbral se define de forma independiente, para poder cambiar uno sin
/// tocar los demás.
/// </para>
/// </remarks>
public sealed class ConfiguracionCaja
{
    /// <summary>
    /// Umbral (CRC) a partir del cual una diferencia de arqueo exige
    /// autorización de supervisor. El dinero es propiedad del negocio, no
    /// del operador: por encima de este monto una diferencia no se cierra a
    /// solas. Por debajo, queda bajo la política de la sucursal.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Alcance = AlcanceOpcion.Sucursal,
        Descripcion = "Umbral de diferencia de arqueo que exige autorización")]
    public Dinero UmbralDiferenciaArqueo { get; init; } = Dinero.Crc(1000m);

    /// <summary>
    /// Umbral (CRC) a partir del cual un movimiento de efectivo extraordinario
    /// exige autorización de supervisor como contraparte independiente. Va en
    /// su propia opción para poder ajustarla sin tocar la del arqueo.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Alcance = AlcanceOpcion.Sucursal,
        Descripcion = "Umbral de movimiento de efectivo que exige autorización")]
    public Dinero UmbralAutorizacionMovimiento { get; init; } =
        Dinero.Crc(20_000m);

    /// <summary>
    /// Indica si el arqueo se hace a ciegas: el cajero cuenta sin ver el
    /// esperado, para no cerrar contra el número.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Alcance = AlcanceOpcion.Sucursal,
        Descripcion = "El arqueo se hace a ciegas (sin ver el esperado)")]
    public bool ArqueoCiego { get; init; } = true;

    /// <summary>
    /// Días naturales para liquidar el 10% de servicio cobrado en efectivo.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Global,
        Descripcion = "Días naturales para liquidar el 10% de servicio cobrado en efectivo")]
    public int DiasLiquidacionServicio10Efectivo { get; init; } = 8;

    /// <summary>
    /// Meses calendario para liquidar el 10% de servicio cobrado con tarjeta.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Global,
        Descripcion = "Meses calendario para liquidar el 10% de servicio cobrado con tarjeta")]
    public int MesesLiquidacionServicio10Tarjeta { get; init; } = 1;
}
