namespace Evdero.Common.Ui.Colores;

/// <summary>Color en HSL: matiz en grados, saturación y luminosidad normalizadas entre 0 y 1.</summary>
public readonly record struct Hsl(double H, double S, double L);
