namespace Evdero;

/// <summary>
/// Los modulos que forman el programa, en el orden en que se migran e inician.
/// </summary>
public static class Modulos
{
    public static IReadOnlyList<Modulo> Todos { get; } =
    [
    ];
}
