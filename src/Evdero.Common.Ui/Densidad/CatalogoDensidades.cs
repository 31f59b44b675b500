namespace Evdero.Common.Ui.Densidad;

/// <summary>
/// Fixed density table: each level maps to one set of control heights, paddings and gaps. Every
/// call builds a new DefinicionDensidad instance.
/// </summary>
public static class CatalogoDensidades
{
    /// <summary>
    /// Devuelve la definición constante de densidad asociada al nivel enviado por parámetro.
    /// </summary>
    public static DefinicionDensidad Obtener(NivelDensidad nivel)
    {
        // Any value other than the three listed throws ArgumentOutOfRangeException, so a new
        // NivelDensidad member needs its own case here.
        return nivel switch
        {
            // Compact: Perfecta para tablas de datos intensas y paneles operativos (Altura 36px)
            NivelDensidad.Compact => new DefinicionDensidad(
                AlturaBoton: 36,
                AlturaCampo: 36,
                AlturaBarraHerramientas: 44,
                PaddingBoton: 12,
                EspacioControl: 6,
                RellenoTarjeta: 12,
                EspacioSeccion: 20,
                PaddingCampo: 12,
                EspacioPanel: 8
            ),

            // Normal: Densidad estándar (Altura 40px)
            NivelDensidad.Normal => new DefinicionDensidad(
                AlturaBoton: 40,
                AlturaCampo: 40,
                AlturaBarraHerramientas: 48,
                PaddingBoton: 16,
                EspacioControl: 8,
                RellenoTarjeta: 16,
                EspacioSeccion: 24,
                PaddingCampo: 16,
                EspacioPanel: 12
            ),

            // Spacious: Optimizada para dashboards corporativos visuales (Altura 48px)
            NivelDensidad.Spacious => new DefinicionDensidad(
                AlturaBoton: 48,
                AlturaCampo: 46,
                AlturaBarraHerramientas: 56,
                PaddingBoton: 24,
                EspacioControl: 12,
                RellenoTarjeta: 24,
                EspacioSeccion: 32,
                PaddingCampo: 24,
                EspacioPanel: 16
            ),

            _ => throw new ArgumentOutOfRangeException(nameof(nivel), nivel, "Densidad no reconocida")
        };
    }
}
