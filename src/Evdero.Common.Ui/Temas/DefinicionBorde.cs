using Evdero.Common.Ui.Colores;

namespace Evdero.Common.Ui.Temas;

/// <summary>Estilo del borde y, para los temas con relieve, el ancho y los colores del bisel.</summary>
public sealed record DefinicionBorde(BorderRenderingStyle Estilo, double BevelWidth, ColorRgb BevelLuz, ColorRgb BevelSombra);
