namespace Evdero.Common.Ui.Recursos;

/// <summary>
/// Escala global de espaciado: toda separación de la interfaz se toma de estos valores.
/// </summary>
public static class EscalaEspaciado
{
    /// <summary>
    /// Each value becomes a "Spacing.{n}" resource. Duplicates would collapse into one key.
    /// </summary>
    public static readonly IReadOnlyList<int> Valores = [2, 4, 8, 12, 16, 24, 32, 40, 48, 96];
}
