namespace Evdero.Common.Ui.Temas;

/// <summary>Sombra de dos capas: una ambiental amplia y otra de contacto cercana.</summary>
public sealed record DefinicionSombraDobleCapa(DefinicionSombra Ambiental, DefinicionSombra Contacto);
