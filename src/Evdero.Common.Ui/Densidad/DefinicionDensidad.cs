namespace Evdero.Common.Ui.Densidad;

/// <summary>Medidas en píxeles de un nivel de densidad: alturas de controles, rellenos y espacios.</summary>
public sealed record DefinicionDensidad(
    double AlturaBoton,
    double AlturaCampo,
    double AlturaBarraHerramientas,
    double PaddingBoton,
    double EspacioControl,
    double RellenoTarjeta,
    double EspacioSeccion,
    double PaddingCampo,
    double EspacioPanel);
