namespace Evdero.Common.Ui.Temas;

/// <summary>Tipografía de los títulos: familia, espaciado entre letras y transformación.</summary>
public sealed record DefinicionTipografia(TypographyFamilyClass Familia, double TrackingTitulo, HeadingTextTransform TransformacionTitulo);
