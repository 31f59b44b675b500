namespace Evdero.PuntoDeVenta.Domain;

using System.Globalization;
using System.Linq;
using Evdero.SharedKernel;

/// <summary>
/// La maqueta del ticket térmico: compone su texto en columnas fijas —filas
/// del detalle, totales, pagos— y ofrece las utilidades de alineado,
/// recorte y envoltura con que se arma.
/// </summary>
public static class MaquetaTicket
{
    // Miles separados por un espacio, sin decimales.
    private static readonly NumberFormatInfo FormatoMonto = new()
    {
        NumberGroupSeparator = " ",
        NumberGroupSizes = new[] { 3 },
        NumberDecimalDigits = 0,
    };

    /// <summary>Anchos de columna del detalle y su firma (importe al borde derecho).</summary>
    public const int AnchoCantidad = 4;
    /// <summary>
    /// Two spaces between quantity and description. 4 + 2 gives the six-space indent that
    /// FilasDeDetalle uses for wrapped lines.
    /// </summary>
    public const int SeparacionCantidad = 2;
    /// <summary>
    /// On a 42-column line a detail row splits 4 + 2 + 24 + 12, and a total splits 12 + 18 + 12.
    /// </summary>
    public const int AnchoImporte = 12;

    /// <summary>Ancho de la columna fija de las etiquetas de totales/pagos.</summary>
    public const int AnchoEtiquetaTotal = 18;

    /// <summary>El número del monto: en grupos de miles separados por espacio.</summary>
    public static string Monto(decimal valor, string simbolo = "")
        => simbolo + valor.ToString("#,##0", FormatoMonto);

    /// <summary>Símbolo de la moneda: <c>$</c> para dólares, <c>¢</c> para las demás.</summary>
    public static string SimboloMoneda(Moneda moneda)
        => moneda == Moneda.USD ? "$" : "¢";

    /// <summary>
    /// Columnas de la fuente B equivalentes a <paramref name="columnasFuenteA"/>
    /// de la fuente A (proporción 4:3).
    /// </summary>
    public static int AnchoFuenteB(int columnasFuenteA)
        => columnasFuenteA * 4 / 3;

    /// <summary>Sangría de las filas de totales: lo que sobra del ancho tras la etiqueta y el importe.</summary>
    public static int SangriaTotales(int ancho)
        => Math.Max(0, ancho - AnchoImporte - AnchoEtiquetaTotal);

    /// <summary>
    /// Columnas disponibles para la descripción del producto en la fila del
    /// detalle: el ancho menos la cantidad, su separación y el importe; al
    /// menos una.
    /// </summary>
    public static int AnchoDescripcion(int ancho)
        => Math.Max(1, ancho - AnchoCantidad - SeparacionCantidad - AnchoImporte);

    /// <summary>
    /// Filas del detalle de un producto: la primera con cantidad e importe; las
    /// siguientes, con el resto de la descripción envuelta y sangrada bajo ella.
    /// </summary>
    public static IEnumerable<string> FilasDeDetalle(string cantidad, string descripcion, string importe, int ancho)
    {
        // EnvolverPorPalabras always yields at least one line, and blank text gives one empty
        // string, so trozos[0] always exists.
        var trozos = EnvolverPorPalabras(descripcion, AnchoDescripcion(ancho)).ToList();
        yield return FilaDetalle(cantidad, trozos[0], importe, ancho);
        // Six spaces equal AnchoCantidad + SeparacionCantidad, so continuation lines start under
        // the description column.
        const string sangria = "      ";
        foreach (var trozo in trozos.Skip(1)) yield return sangria + trozo;
    }

    /// <summary>
    /// Cuts from the right. Text already within maximo comes back unchanged.
    /// </summary>
    public static string Recortar(string texto, int maximo)
        => texto.Length <= maximo ? texto : texto[..maximo];

    /// <summary>"Encabezado fijo a la izquierda, dato variable a la derecha."</summary>
    public static string IzquierdaDerecha(string izquierda, string derecha, int ancho)
    {
        izquierda ??= string.Empty;
        derecha ??= string.Empty;
        // Only izquierda is shortened and derecha is kept whole. Example: ancho 10 with "Mesa 12"
        // and "Juan" gives "Mesa " + one space + "Juan".
        if (izquierda.Length + derecha.Length + 1 > ancho)
            izquierda = ancho - derecha.Length - 1 is var disponible && disponible > 0
                ? izquierda[..disponible]
                : string.Empty;
        // At least one space always separates the two parts. When derecha alone takes ancho or
        // more, the line runs past ancho.
        return izquierda + new string(' ', Math.Max(1, ancho - izquierda.Length - derecha.Length)) + derecha;
    }

    public static string Centrar(string texto, int ancho)
    {
        var recortado = Recortar(texto, ancho);
        // An odd leftover space goes to the right. "abc" at width 10 gets 3 spaces before it and 4
        // after.
        return (new string(' ', (ancho - recortado.Length) / 2) + recortado).PadRight(ancho);
    }

    /// <summary>Fila del detalle: cantidad derecha, descripción izquierda, importe a la firma.</summary>
    public static string FilaDetalle(string cantidad, string descripcion, string importe, int ancho)
    {
        // Each column is cut and then padded. The row is exactly ancho wide whenever ancho is at
        // least 19 (4 + 2 + 1 + 12).
        var anchoDescripcion = AnchoDescripcion(ancho);
        return Recortar(cantidad, AnchoCantidad).PadLeft(AnchoCantidad)
            + new string(' ', SeparacionCantidad)
            + Recortar(descripcion, anchoDescripcion).PadRight(anchoDescripcion)
            + Recortar(importe, AnchoImporte).PadLeft(AnchoImporte);
    }

    /// <summary>Fila de un total: la etiqueta tras la sangría de totales y el importe al borde derecho.</summary>
    public static string FilaTotal(string etiqueta, string monto, int ancho)
    {
        var sangria = SangriaTotales(ancho);
        // From ancho 30 up this is always 18, so the labels line up with the dashes of
        // SeparadorDeTotales. Below 30 the indent is zero and the label takes what is left.
        var columnaEtiqueta = Math.Max(1, ancho - sangria - AnchoImporte);
        return new string(' ', sangria)
            + Recortar(etiqueta, columnaEtiqueta).PadRight(columnaEtiqueta)
            + Recortar(monto, AnchoImporte).PadLeft(AnchoImporte);
    }

    /// <summary>Fila de pago: el monto a la misma firma que los totales.</summary>
    public static string FilaPago(string etiqueta, string monto, int ancho)
    {
        // Two-space indent. The label takes the rest, so the amount ends at the same right edge as
        // in FilaTotal.
        var columnaEtiqueta = Math.Max(1, ancho - 2 - AnchoImporte);
        return "  " + Recortar(etiqueta, columnaEtiqueta).PadRight(columnaEtiqueta)
            + Recortar(monto, AnchoImporte).PadLeft(AnchoImporte);
    }

    /// <summary>Línea de guiones bajo los totales, desde su sangría hasta el borde derecho.</summary>
    public static string SeparadorDeTotales(int ancho)
        => new string(' ', SangriaTotales(ancho)) + new string('-', ancho - SangriaTotales(ancho));

    /// <summary>
    /// Envuelve <paramref name="texto"/> a <paramref name="ancho"/> sin cortar
    /// palabras; solo una palabra más larga que el ancho se parte en trozos.
    /// </summary>
    public static IEnumerable<string> EnvolverPorPalabras(string texto, int ancho)
    {
        // Null, empty or blank text yields one empty line rather than none, so callers can always
        // take the first element.
        if (string.IsNullOrWhiteSpace(texto))
        {
            yield return string.Empty;
            yield break;
        }

        var linea = string.Empty;
        foreach (var palabra in texto.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            var pendiente = palabra;
            // Needs ancho of at least one, because each pass removes ancho characters. A
            // 30-character word at ancho 12 yields two pieces of 12, and the last 6 go on as a
            // normal word.
            while (pendiente.Length > ancho)
            {
                // The partial line is flushed first, so a split word never shares a line with
                // earlier words.
                if (linea.Length > 0) { yield return linea; linea = string.Empty; }
                yield return pendiente[..ancho];
                pendiente = pendiente[ancho..];
            }

            var candidata = linea.Length == 0 ? pendiente : linea + " " + pendiente;
            if (candidata.Length > ancho)
            {
                // linea is never empty here. With an empty line the candidate is pendiente alone,
                // and the loop above kept that within ancho.
                yield return linea;
                linea = pendiente;
            }
            else
            {
                linea = candidata;
            }
        }

        // linea is empty when the last word ended exactly on a piece boundary, and then nothing
        // extra is yielded.
        if (linea.Length > 0) yield return linea;
    }

    /// <summary>
    /// Líneas de un valor en grupos de cuatro caracteres tras su etiqueta; al
    /// pasar del ancho sigue en otra línea, sangrada al ancho de la etiqueta.
    /// </summary>
    public static IEnumerable<string> EnGruposDeCuatro(string valor, string etiqueta, int ancho)
    {
        // Groups of four with a shorter last one: "ABCDEFGHIJ" gives ABCD, EFGH, IJ. An empty
        // valor yields only the trimmed label.
        var grupos = Enumerable.Range(0, (valor.Length + 3) / 4)
            .Select(i => valor.Substring(i * 4, Math.Min(4, valor.Length - i * 4)));
        var sangria = new string(' ', etiqueta.Length);
        var actual = etiqueta;
        foreach (var grupo in grupos)
        {
            // A label that already ends in a space gets no second space before its first group.
            var candidata = actual.EndsWith(' ') ? actual + grupo : actual + " " + grupo;
            if (candidata.Length > ancho)
            {
                // A group is never split. When it doesn't fit, the line breaks and the next line
                // starts indented by the label's length.
                yield return actual.TrimEnd();
                actual = sangria + grupo;
            }
            else
            {
                actual = candidata;
            }
        }

        yield return actual.TrimEnd();
    }
}
