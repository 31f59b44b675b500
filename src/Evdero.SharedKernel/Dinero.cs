namespace Evdero.SharedKernel;

/// <summary>
/// Monto en una moneda. Sumar o restar montos de monedas distintas es un error de programacion.
/// </summary>
public readonly record struct Dinero(decimal Monto, Moneda Moneda)
{
    public static Dinero CeroCrc => new(0m, Moneda.CRC);

    public static Dinero Crc(decimal monto) => new(monto, Moneda.CRC);

    public static Dinero Usd(decimal monto) => new(monto, Moneda.USD);

    /// <summary>
    /// Only + and - check the currency, and amounts are not rounded. Mixing CRC and USD throws
    /// here.
    /// </summary>
    public static Dinero operator +(Dinero a, Dinero b) => new(a.Monto + b.Monto, MismaMoneda(a, b));

    public static Dinero operator -(Dinero a, Dinero b) => new(a.Monto - b.Monto, MismaMoneda(a, b));

    private static Moneda MismaMoneda(Dinero a, Dinero b) =>
        a.Moneda == b.Moneda
            ? a.Moneda
            : throw new InvalidOperationException($"No se pueden operar montos en {a.Moneda} y {b.Moneda}.");
}
