using Evdero.Common.Ui.Colores;

namespace Evdero.Common.Ui.Paletas;

/// <summary>Paleta del catálogo: identificador estable, nombre visible y las semillas de color.</summary>
public sealed record PaletaTema(string Id, string Nombre, BloqueColoresSemilla Semillas);
