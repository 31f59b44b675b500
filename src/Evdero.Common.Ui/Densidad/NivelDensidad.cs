namespace Evdero.Common.Ui.Densidad;

/// <summary>Niveles de densidad de la interfaz.</summary>
public enum NivelDensidad
{
    /// <summary>
    /// Ordered from tightest to roomiest; the underlying values are 0, 1 and 2.
    /// </summary>
    Compact,
    Normal,
    Spacious
}
