namespace Evdero.Common.Ui.Temas;

/// <summary>Material de las superficies y su opacidad.</summary>
public sealed record DefinicionSuperficie(SurfaceMaterialType Material, double Opacidad);
