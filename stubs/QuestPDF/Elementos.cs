// Sustituto de QuestPDF: los elementos del arbol y su dibujo con PDFsharp, de arriba hacia abajo. El contenido
// pasa a una pagina nueva entre items de una columna o filas de una tabla; encabezado y pie van en cada pagina.
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace QuestPDF.Elementos;

internal static class Unidades
{
    public static float APuntos(float valor, Unit unidad) => unidad switch
    {
        Unit.Centimetre => valor * 72f / 2.54f,
        Unit.Millimetre => valor * 72f / 25.4f,
        Unit.Inch => valor * 72f,
        _ => valor,
    };
}

internal enum Alineacion { Izquierda, Centro, Derecha }

internal enum TipoTramo { Texto, PaginaActual, TotalPaginas }

/// <summary>La pagina en curso del documento que se dibuja.</summary>
internal sealed class Lienzo(PdfDocument documento, PageDescriptor pagina)
{
    public XGraphics G { get; private set; } = null!;
    public PdfPage Pagina { get; private set; } = null!;
    public double Tope { get; set; }
    public double Fondo { get; set; } = double.MaxValue;
    public bool PuedePartir { get; set; }
    public int NumeroPagina => documento.PageCount;
    public int TotalPaginas { get; set; }
    public string Familia => pagina.Estilo.Familia;

    public void NuevaPagina()
    {
        G?.Dispose();
        Pagina = documento.AddPage();
        Pagina.Width = XUnit.FromPoint(pagina.Tamano.Width);
        Pagina.Height = XUnit.FromPoint(pagina.Tamano.Height);
        G = XGraphics.FromPdfPage(Pagina);
        if (pagina.ColorPagina is { } color)
            G.DrawRectangle(new XSolidBrush(Dibujante.Color(color)), 0, 0, pagina.Tamano.Width, pagina.Tamano.Height);
    }

    public void Abrir(int indice)
    {
        G?.Dispose();
        Pagina = documento.Pages[indice];
        G = XGraphics.FromPdfPage(Pagina, XGraphicsPdfPageOptions.Append);
    }

    public void Cerrar() => G?.Dispose();
}

internal abstract class Nodo
{
    /// <summary>Alto que ocupa con este ancho.</summary>
    public abstract double Medir(double ancho);

    /// <summary>Ancho que ocupa de verdad (el texto, menos que el disponible).</summary>
    public virtual double AnchoNatural(double ancho) => ancho;

    /// <summary>Dibuja y devuelve la coordenada donde termina (en la pagina en curso).</summary>
    public abstract double Dibujar(Lienzo l, double x, double y, double ancho);
}

/// <summary>Un lugar para un elemento: lo que devuelven los metodos fluidos.</summary>
internal sealed class Contenedor : Nodo, ITableCellContainer
{
    public Nodo? Hijo { get; set; }
    public Decorador? Dueno { get; set; }
    public int Expansion { get; set; } = 1;

    public override double Medir(double ancho) => Hijo?.Medir(ancho) ?? 0;

    public override double AnchoNatural(double ancho) => Hijo?.AnchoNatural(ancho) ?? 0;

    public override double Dibujar(Lienzo l, double x, double y, double ancho) => Hijo?.Dibujar(l, x, y, ancho) ?? y;
}

internal abstract class Decorador : Nodo
{
    protected Decorador() => Interior = new Contenedor { Dueno = this };

    public Contenedor Interior { get; }

    public override double Medir(double ancho) => Interior.Medir(ancho);

    public override double AnchoNatural(double ancho) => Interior.AnchoNatural(ancho);

    public override double Dibujar(Lienzo l, double x, double y, double ancho) => Interior.Dibujar(l, x, y, ancho);
}

internal sealed class Relleno(float izquierda, float arriba, float derecha, float abajo) : Decorador
{
    public override double Medir(double ancho) => arriba + Interior.Medir(Math.Max(0, ancho - izquierda - derecha)) + abajo;

    public override double AnchoNatural(double ancho) => izquierda + Interior.AnchoNatural(Math.Max(0, ancho - izquierda - derecha)) + derecha;

    public override double Dibujar(Lienzo l, double x, double y, double ancho) =>
        Interior.Dibujar(l, x + izquierda, y + arriba, Math.Max(0, ancho - izquierda - derecha)) + abajo;
}

internal sealed class Alinear(Alineacion horizontal, bool abajo) : Decorador
{
    public override double Dibujar(Lienzo l, double x, double y, double ancho)
    {
        var natural = Math.Min(ancho, Interior.AnchoNatural(ancho));
        var dx = horizontal switch
        {
            Alineacion.Derecha => ancho - natural,
            Alineacion.Centro => (ancho - natural) / 2,
            _ => 0,
        };
        // Bottom alignment is ignored in this stub and content is drawn at the top, while
        // QuestPDF's AlignBottom places it at the bottom of the available space.
        _ = abajo;
        return Interior.Dibujar(l, x + dx, y, natural);
    }
}

internal sealed class Alto(float alto) : Decorador
{
    public override double Medir(double ancho) => alto;

    public override double Dibujar(Lienzo l, double x, double y, double ancho)
    {
        Interior.Dibujar(l, x, y, ancho);
        return y + alto;
    }
}

internal sealed class Fondo(string color) : Decorador
{
    public override double Dibujar(Lienzo l, double x, double y, double ancho)
    {
        l.G.DrawRectangle(new XSolidBrush(Dibujante.Color(color)), x, y, ancho, Interior.Medir(ancho));
        return Interior.Dibujar(l, x, y, ancho);
    }
}

internal sealed class Borde(float grosor, bool soloAbajo) : Decorador
{
    public string Color { get; set; } = "#000000";

    public override double Dibujar(Lienzo l, double x, double y, double ancho)
    {
        var alto = Interior.Medir(ancho);
        var final = Interior.Dibujar(l, x, y, ancho);
        var lapiz = new XPen(Dibujante.Color(Color), grosor);
        if (soloAbajo)
            l.G.DrawLine(lapiz, x, y + alto, x + ancho, y + alto);
        else
            l.G.DrawRectangle(lapiz, x, y, ancho, alto);
        return final;
    }
}

internal sealed class Columna : Nodo
{
    public List<Contenedor> Items { get; } = [];

    public override double Medir(double ancho) => Items.Sum(i => i.Medir(ancho));

    public override double AnchoNatural(double ancho) => Items.Count == 0 ? 0 : Items.Max(i => i.AnchoNatural(ancho));

    public override double Dibujar(Lienzo l, double x, double y, double ancho)
    {
        foreach (var item in Items)
        {
            if (l.PuedePartir && y + item.Medir(ancho) > l.Fondo && y > l.Tope)
            {
                l.NuevaPagina();
                y = l.Tope;
            }

            y = item.Dibujar(l, x, y, ancho);
        }

        return y;
    }
}

internal sealed class Fila : Nodo
{
    private readonly List<(float Tamano, bool Constante, Contenedor Item)> _items = [];

    public Contenedor Agregar(float tamano, bool constante)
    {
        var item = new Contenedor();
        _items.Add((tamano, constante, item));
        return item;
    }

    private double[] Anchos(double ancho)
    {
        var fijo = _items.Where(i => i.Constante).Sum(i => (double)i.Tamano);
        var relativo = _items.Where(i => !i.Constante).Sum(i => (double)i.Tamano);
        var libre = Math.Max(0, ancho - fijo);
        return [.. _items.Select(i => i.Constante ? i.Tamano : relativo == 0 ? 0 : libre * i.Tamano / relativo)];
    }

    public override double Medir(double ancho)
    {
        var anchos = Anchos(ancho);
        return _items.Count == 0 ? 0 : _items.Select((i, n) => i.Item.Medir(anchos[n])).Max();
    }

    public override double Dibujar(Lienzo l, double x, double y, double ancho)
    {
        var anchos = Anchos(ancho);
        var alto = Medir(ancho);
        for (var n = 0; n < _items.Count; n++)
        {
            _items[n].Item.Dibujar(l, x, y, anchos[n]);
            x += anchos[n];
        }

        return y + alto;
    }
}

internal sealed class Tabla : Nodo
{
    private readonly List<Contenedor> _encabezado = [];
    private readonly List<Contenedor> _celdas = [];

    public List<(float Tamano, bool Constante)> Columnas { get; } = [];

    public Contenedor AgregarCelda(bool encabezado)
    {
        var celda = new Contenedor();
        (encabezado ? _encabezado : _celdas).Add(celda);
        return celda;
    }

    private double[] Anchos(double ancho)
    {
        var fijo = Columnas.Where(c => c.Constante).Sum(c => (double)c.Tamano);
        var relativo = Columnas.Where(c => !c.Constante).Sum(c => (double)c.Tamano);
        var libre = Math.Max(0, ancho - fijo);
        return [.. Columnas.Select(c => c.Constante ? c.Tamano : relativo == 0 ? 0 : libre * c.Tamano / relativo)];
    }

    /// <summary>Las celdas por filas: cada una con su x y su ancho segun las columnas que abarca.</summary>
    private List<List<(Contenedor Celda, double X, double Ancho)>> Filas(List<Contenedor> celdas, double ancho)
    {
        var anchos = Anchos(ancho);
        var filas = new List<List<(Contenedor, double, double)>>();
        var fila = new List<(Contenedor, double, double)>();
        var columna = 0;
        foreach (var celda in celdas)
        {
            var expansion = Math.Clamp(celda.Expansion, 1, Math.Max(1, anchos.Length));
            if (columna + expansion > anchos.Length && fila.Count > 0)
            {
                filas.Add(fila);
                fila = [];
                columna = 0;
            }

            var x = anchos.Take(columna).Sum();
            fila.Add((celda, x, anchos.Skip(columna).Take(expansion).Sum()));
            columna += expansion;
        }

        if (fila.Count > 0)
            filas.Add(fila);
        return filas;
    }

    public override double Medir(double ancho) =>
        Filas(_encabezado, ancho).Concat(Filas(_celdas, ancho)).Sum(f => f.Max(c => c.Celda.Medir(c.Ancho)));

    public override double Dibujar(Lienzo l, double x, double y, double ancho)
    {
        var encabezado = Filas(_encabezado, ancho);
        var altoEncabezado = encabezado.Sum(f => f.Max(c => c.Celda.Medir(c.Ancho)));
        y = DibujarFilas(l, encabezado, x, y);
        foreach (var fila in Filas(_celdas, ancho))
        {
            var alto = fila.Max(c => c.Celda.Medir(c.Ancho));
            if (l.PuedePartir && y + alto > l.Fondo && y > l.Tope + altoEncabezado)
            {
                l.NuevaPagina();
                y = DibujarFilas(l, encabezado, x, l.Tope);
            }

            y = DibujarFilas(l, [fila], x, y);
        }

        return y;
    }

    private static double DibujarFilas(Lienzo l, List<List<(Contenedor Celda, double X, double Ancho)>> filas, double x, double y)
    {
        foreach (var fila in filas)
        {
            var alto = fila.Max(c => c.Celda.Medir(c.Ancho));
            foreach (var (celda, dx, ancho) in fila)
                celda.Dibujar(l, x + dx, y, ancho);
            y += alto;
        }

        return y;
    }
}

internal sealed class Tramo(string texto, TipoTramo tipo)
{
    public string Texto { get; } = texto;
    public TipoTramo Tipo { get; } = tipo;
    public float Tamano { get; set; } = 12;
    public bool Negrita { get; set; }
    public string Color { get; set; } = "#000000";

    public string TextoEn(Lienzo? l) => Tipo switch
    {
        TipoTramo.PaginaActual => l is null ? "99" : l.NumeroPagina.ToString(System.Globalization.CultureInfo.InvariantCulture),
        TipoTramo.TotalPaginas => l is null ? "99" : l.TotalPaginas.ToString(System.Globalization.CultureInfo.InvariantCulture),
        _ => Texto,
    };

    /// <summary>
    /// Every span is set in Arial, only bold or regular, whatever font family the page style names.
    /// QuestPDF uses the family, and italics, from the text style.
    /// </summary>
    public XFont Fuente() => new("Arial", Tamano, Negrita ? XFontStyleEx.Bold : XFontStyleEx.Regular);
}

internal sealed class BloqueTexto : Nodo
{
    private readonly List<Tramo> _tramos = [];

    public Alineacion Alineacion { get; set; }

    public TextSpanDescriptor Agregar(string texto, TipoTramo tipo)
    {
        var tramo = new Tramo(texto, tipo);
        _tramos.Add(tramo);
        return new TextSpanDescriptor(tramo);
    }

    /// <summary>Parte los tramos en palabras y las acomoda en renglones del ancho dado.</summary>
    private List<(List<(string Texto, Tramo Tramo, double Ancho)> Piezas, double Alto)> Renglones(double ancho, Lienzo? l)
    {
        var renglones = new List<(List<(string, Tramo, double)>, double)>();
        var actual = new List<(string, Tramo, double)>();
        double usado = 0, alto = 0;
        foreach (var tramo in _tramos)
        {
            var fuente = tramo.Fuente();
            var altoTramo = tramo.Tamano * 1.25;
            foreach (var palabra in System.Text.RegularExpressions.Regex.Split(tramo.TextoEn(l), @"(?<= )"))
            {
                if (palabra.Length == 0)
                    continue;
                var medida = Dibujante.Medir(palabra, fuente);
                if (usado + medida > ancho && actual.Count > 0)
                {
                    renglones.Add((actual, alto));
                    actual = [];
                    usado = 0;
                    alto = 0;
                }

                actual.Add((palabra, tramo, medida));
                usado += medida;
                alto = Math.Max(alto, altoTramo);
            }

            alto = Math.Max(alto, altoTramo);
        }

        if (actual.Count > 0 || renglones.Count == 0)
            renglones.Add((actual, alto));
        return renglones;
    }

    public override double Medir(double ancho) => Renglones(ancho, null).Sum(r => r.Alto);

    public override double AnchoNatural(double ancho) =>
        Math.Min(ancho, Renglones(ancho, null).Max(r => r.Piezas.Sum(p => p.Ancho)));

    public override double Dibujar(Lienzo l, double x, double y, double ancho)
    {
        foreach (var (piezas, alto) in Renglones(ancho, l))
        {
            var total = piezas.Sum(p => p.Ancho);
            var px = x + Alineacion switch
            {
                Alineacion.Derecha => ancho - total,
                Alineacion.Centro => (ancho - total) / 2,
                _ => 0,
            };
            foreach (var (texto, tramo, medida) in piezas)
            {
                l.G.DrawString(texto, tramo.Fuente(), new XSolidBrush(Dibujante.Color(tramo.Color)),
                    new XRect(px, y, medida + 1, alto), XStringFormats.BottomLeft);
                px += medida;
            }

            y += alto;
        }

        return y;
    }
}

internal sealed class Imagen(byte[] contenido) : Nodo
{
    /// <summary>
    /// This stub gives the image no height, so following content is drawn over it. The image is
    /// drawn right-aligned and at most 75 points tall. QuestPDF's image takes up the space it is
    /// drawn in.
    /// </summary>
    public override double Medir(double ancho) => 0;

    public override double Dibujar(Lienzo l, double x, double y, double ancho)
    {
        try
        {
            using var flujo = new MemoryStream(contenido);
            using var imagen = XImage.FromStream(flujo);
            var alto = Math.Min(75, imagen.PointHeight);
            var escala = Math.Min(ancho / imagen.PointWidth, alto / imagen.PointHeight);
            l.G.DrawImage(imagen, x + ancho - imagen.PointWidth * escala, y, imagen.PointWidth * escala, imagen.PointHeight * escala);
        }
        catch (Exception ex) when (ex is InvalidOperationException or ArgumentException or NotSupportedException or IOException)
        {
            // Formato de imagen que PDFsharp no lee: el documento sigue sin el logo.
        }

        return y;
    }
}

internal sealed class Linea(float grosor) : Nodo
{
    public string Color { get; set; } = "#000000";

    public override double Medir(double ancho) => grosor;

    public override double Dibujar(Lienzo l, double x, double y, double ancho)
    {
        l.G.DrawLine(new XPen(Dibujante.Color(Color), grosor), x, y + grosor / 2, x + ancho, y + grosor / 2);
        return y + grosor;
    }
}

/// <summary>Dibuja las paginas declaradas en un PDF con PDFsharp.</summary>
internal static class Dibujante
{
    private static readonly Lock Candado = new();
    private static XGraphics? _medidor;

    public static byte[] Generar(IReadOnlyList<PageDescriptor> paginas)
    {
        lock (Candado)
        {
            GlobalFontSettings.FontResolver ??= new ResolverFuentes();
            using var documento = new PdfDocument();
            foreach (var pagina in paginas)
                DibujarPagina(documento, pagina);

            using var salida = new MemoryStream();
            documento.Save(salida, false);
            return salida.ToArray();
        }
    }

    private static void DibujarPagina(PdfDocument documento, PageDescriptor pagina)
    {
        var lienzo = new Lienzo(documento, pagina);
        var margen = pagina.Margen;
        var ancho = pagina.Tamano.Width - 2 * margen;
        var altoEncabezado = pagina.Encabezado.Medir(ancho);
        var altoPie = pagina.Pie.Medir(ancho);
        var primera = documento.PageCount;

        lienzo.NuevaPagina();
        lienzo.Tope = margen + altoEncabezado;
        lienzo.Fondo = pagina.Tamano.Height - margen - altoPie;
        lienzo.PuedePartir = true;
        pagina.Contenido.Dibujar(lienzo, margen, lienzo.Tope, ancho);
        lienzo.PuedePartir = false;
        lienzo.Fondo = double.MaxValue;

        // The total counts only the pages produced by this page descriptor, while QuestPDF's total
        // page count covers the whole document.
        lienzo.TotalPaginas = documento.PageCount - primera;
        for (var i = primera; i < documento.PageCount; i++)
        {
            lienzo.Abrir(i);
            pagina.Encabezado.Dibujar(lienzo, margen, margen, ancho);
            pagina.Pie.Dibujar(lienzo, margen, pagina.Tamano.Height - margen - altoPie, ancho);
        }

        lienzo.Cerrar();
    }

    public static double Medir(string texto, XFont fuente)
    {
        _medidor ??= XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);
        return _medidor.MeasureString(texto, fuente).Width;
    }

    public static XColor Color(string hex)
    {
        var h = hex.TrimStart('#');
        // Only the first six hex digits are read, as red, green and blue. QuestPDF also accepts
        // colors with an alpha channel.
        return XColor.FromArgb(Convert.ToInt32(h[..2], 16), Convert.ToInt32(h[2..4], 16), Convert.ToInt32(h[4..6], 16));
    }
}

/// <summary>
/// Fuentes para PDFsharp fuera de Windows: cualquier familia pedida (Arial) se dibuja con DejaVu Sans o, si no
/// esta, con la primera fuente TrueType que haya en las carpetas de fuentes del sistema.
/// </summary>
internal sealed class ResolverFuentes : IFontResolver
{
    private static readonly string[] Carpetas = ["/usr/share/fonts", "/usr/local/share/fonts", "/Library/Fonts", @"C:\Windows\Fonts"];

    public FontResolverInfo? ResolveTypeface(string familyName, bool isBold, bool isItalic) =>
        new(isBold ? "Negrita" : "Normal");

    public byte[]? GetFont(string faceName)
    {
        var archivos = Carpetas.Where(Directory.Exists)
            .SelectMany(c => Directory.EnumerateFiles(c, "*.ttf", SearchOption.AllDirectories))
            .ToList();
        var nombre = faceName == "Negrita" ? "DejaVuSans-Bold.ttf" : "DejaVuSans.ttf";
        var archivo = archivos.FirstOrDefault(a => Path.GetFileName(a) == nombre)
            ?? archivos.FirstOrDefault(a => Path.GetFileName(a).Equals(faceName == "Negrita" ? "arialbd.ttf" : "arial.ttf", StringComparison.OrdinalIgnoreCase))
            ?? archivos.FirstOrDefault()
            ?? throw new InvalidOperationException("No hay ninguna fuente TrueType instalada para escribir el PDF.");
        return File.ReadAllBytes(archivo);
    }
}
