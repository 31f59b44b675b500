using System.Globalization;

namespace Evdero.SharedKernel.Correo;

public static class NombresArchivoComprobante
{
    public const int MaximoCaracteresPorArchivo = 255;

    private const string PrefijoRespuesta = "Respuesta Hacienda";

    /// <summary>
    /// Control characters 0 to 31 are replaced too.
    /// </summary>
    private static readonly char[] Prohibidos =
    [
        '\\', '/', ':', '*', '?', '"', '<', '>', '|',
        .. Enumerable.Range(0, 32).Select(c => (char)c),
    ];

    /// <summary>
    /// Returns the comprobante PDF, the comprobante XML and the response XML, in that order. All
    /// three share business name, day and suffix; .pdf and .xml have the same length, so one budget
    /// fits all three.
    /// </summary>
    public static (string, string, string) Componer(
        string etiquetaTipo, string? nombreComercial, DateTimeOffset fecha, string? consecutivo = null, bool desambiguar = false)
    {
        if (desambiguar && string.IsNullOrWhiteSpace(consecutivo))
            throw new ArgumentException(
                "El consecutivo es obligatorio para desambiguar - sin él, los nombres de dos comprobantes del mismo día chocarían.",
                nameof(consecutivo));

        // The day is taken in the host's local time zone.
        var dia = fecha.LocalDateTime.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
        // Without desambiguar the consecutivo is ignored.
        var sufijo = desambiguar ? consecutivo : null;
        var negocio = Recortar(Sanear(nombreComercial), etiquetaTipo, dia, sufijo);

        var baseComprobante = Unir(etiquetaTipo, negocio, dia, sufijo);
        var baseRespuesta = Unir(PrefijoRespuesta, negocio, dia, sufijo);

        return (baseComprobante + ".pdf", baseComprobante + ".xml", baseRespuesta + ".xml");
    }

    private static string Unir(params string?[] partes) =>
        string.Join(' ', partes.Where(p => !string.IsNullOrWhiteSpace(p)));

    // Un caracter prohibido no se sanea con "" - un nombre comercial colado tal cual
    // puede terminar sin ninguna palabra entre dos guiones (por ejemplo "< >" del
    // ejemplo editado) y la fecha/consecutivo de enseguida se pegan directo sin nada
    // que los separe. Se sustituye por "-" en vez de borrarlo: "AB<CD" queda
    // "AB-CD", no "AB CD" - menos ambiguo de leer y de buscar por nombre.
    private static string Sanear(string? nombre)
    {
        if (string.IsNullOrWhiteSpace(nombre)) return string.Empty;

        var limpio = new string([.. nombre.Select(c => Prohibidos.Contains(c) ? '-' : c)]);
        return limpio.Trim(' ', '.');
    }

    // El nombre comercial puede ser larguísimo a propósito (razón social completa) -
    // se recorta al cupo que quede libre para que la longitud total nunca pase de
    // MaximoCaracteresPorArchivo.
    private static string Recortar(string negocio, string etiquetaTipo, string dia, string? sufijo)
    {
        // El prefijo más largo de los que comparten este cupo (La etiqueta de tipo y el
        // prefijo de la respuesta de Hacienda, que tienen el mismo largo "deseado" -
        // uno solo recorta del primero y usa el mismo número para los dos, así la
        // respuesta queda igual de centrada que el PDF/XML y no más larga por accidente).
        var prefijoMasLargo = Math.Max(etiquetaTipo?.Length ?? 0, PrefijoRespuesta.Length) + 1;  // +1 por el espacio tras el prefijo
        // Example: a 10-character day and no suffix take 1 + 10 + 4 = 15. With "Respuesta
        // Hacienda" (18) as the longest prefix, giving 19, the budget is 255 - 19 - 15 = 221.
        var sufijoYExt = 1 + dia.Length + (sufijo is null ? 0 : 1 + sufijo.Length) + ".xml".Length;
        var cupo = MaximoCaracteresPorArchivo - prefijoMasLargo - sufijoYExt;

        // When prefix, day and suffix alone fill the limit, the business name is left out
        // entirely.
        if (cupo <= 0) return string.Empty;
        if (negocio.Length <= cupo) return negocio;
        // Trimming after the cut can leave the name shorter than the budget.
        return negocio[..cupo].Trim(' ', '.');
    }
}
