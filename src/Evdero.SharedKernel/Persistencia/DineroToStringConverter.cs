using System.Globalization;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Evdero.SharedKernel.Persistencia;

/// <summary>
/// Serializa un <see cref="Dinero"/> como una cadena breve -"monto en decimal invariante" + "|" + "Moneda"- y la
/// vuelve a convertir en <see cref="Dinero"/> al leerla.
/// </summary>
public sealed class DineroToStringConverter : ValueConverter<Dinero, string>
{
    public DineroToStringConverter()
        : base(
            dinero => Serializar(dinero),
            texto => Deserializar(texto))
    {
    }

    private static string Serializar(Dinero dinero)
    {
        // The invariant culture writes the amount with '.' as the decimal separator, and the enum
        // is written by member name. For example, 1234.5 becomes "1234.5|" followed by that name,
        // which Enum.Parse reads back.
        return string.Create(
            CultureInfo.InvariantCulture,
            $"{dinero.Monto}|{dinero.Moneda}");
    }

    private static Dinero Deserializar(string texto)
    {
        // The string is split at the first '|'. An amount in invariant format never contains one.
        int separador = texto.IndexOf('|', StringComparison.Ordinal);
        decimal monto = decimal.Parse(texto[..separador], CultureInfo.InvariantCulture);
        Moneda moneda = Enum.Parse<Moneda>(texto[(separador + 1)..]);
        return new Dinero(monto, moneda);
    }
}
