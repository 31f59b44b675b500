/*
 * Backup settings, all init-only options marked Preferencial: the destination folder, two day
 * thresholds counted from the last successful backup, and how many daily, weekly and monthly
 * backups to keep (7, 4 and 12 by default).
 */
namespace Evdero.SharedKernel.Configuracion;

public sealed class ConfiguracionRespaldo
{
    [OpcionConfiguracion(NivelConfiguracion.Preferencial,
        Descripcion = "Carpeta donde se escriben los respaldos. Apuntarla a una carpeta sincronizada (Drive/OneDrive) es lo que la saca de este disco - un respaldo en el mismo disco no protege contra que ese disco muera")]
    public string CarpetaDestino { get; init; } = "";

    /// <summary>
    /// Keep this threshold below DiasSinRespaldoParaAdvertir. With the defaults, 2 days without
    /// success triggers a backup at startup, and the warning appears on day 3 only if that backup
    /// did not succeed.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial,
        Descripcion = "Días sin respaldo exitoso tras los cuales se hace uno al arrancar la app")]
    public int DiasSinRespaldoParaRedDeSeguridad { get; init; } = 2;

    [OpcionConfiguracion(NivelConfiguracion.Preferencial,
        Descripcion = "Días sin respaldo exitoso tras los cuales la pantalla advierte. Es uno más que la red de seguridad a propósito: primero la app intenta resolverlo sola, y solo molesta si eso tampoco funcionó")]
    public int DiasSinRespaldoParaAdvertir { get; init; } = 3;

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Cuántos respaldos diarios conservar")]
    public int RetenerDiarios { get; init; } = 7;

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Cuántos respaldos semanales conservar")]
    public int RetenerSemanales { get; init; } = 4;

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Cuántos respaldos mensuales conservar")]
    public int RetenerMensuales { get; init; } = 12;
}
