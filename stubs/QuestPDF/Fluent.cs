// Sustituto de QuestPDF (el paquete no se sirve aqui): solo los miembros fluidos que llama
// GeneradorPdfComprobanteQuestPdf. Arma un arbol de elementos y lo dibuja de arriba hacia abajo con PDFsharp
// (Elementos.cs): texto real con saltos de linea, filas, tablas, fondos, bordes, imagenes y numeros de pagina.
using QuestPDF.Elementos;
using QuestPDF.Infrastructure;

namespace QuestPDF
{
    public static class Settings
    {
        /// <summary>
        /// Nothing in this stub reads this property, so a document is generated whether or not a
        /// license is set. QuestPDF throws when generating until a license type has been chosen.
        /// </summary>
        public static LicenseType License { get; set; }
    }
}

namespace QuestPDF.Infrastructure
{
    public enum LicenseType { Community, Professional, Enterprise }

    public enum Unit { Point, Centimetre, Millimetre, Inch }

    /// <summary>Un lugar del documento donde va un elemento.</summary>
    public interface IContainer { }

    /// <summary>La celda de una tabla.</summary>
    public interface ITableCellContainer : IContainer { }

    /// <summary>Estilo de texto por defecto de una pagina.</summary>
    public sealed class TextStyle
    {
        internal string Familia { get; private set; } = "Arial";

        public TextStyle FontFamily(string familia)
        {
            // Changes this same instance and returns it, while QuestPDF's text style methods
            // return a modified copy. DefaultTextStyle here relies on this in-place change.
            Familia = familia;
            return this;
        }
    }
}

namespace QuestPDF.Helpers
{
    public readonly record struct PageSize(float Width, float Height);

    public static class PageSizes
    {
        public static PageSize Letter => new(612, 792);
        public static PageSize A4 => new(595.4f, 842);
    }

    public static class Colors
    {
        public const string White = "#FFFFFF";
        public const string Black = "#000000";

        public static class Blue
        {
            public const string Darken3 = "#1565C0";
        }

        public static class Red
        {
            public const string Darken1 = "#E53935";
            public const string Darken2 = "#D32F2F";
        }

        public static class Grey
        {
            public const string Darken3 = "#424242";
            public const string Darken2 = "#616161";
            public const string Darken1 = "#757575";
            public const string Lighten1 = "#BDBDBD";
            public const string Lighten2 = "#E0E0E0";
            public const string Lighten3 = "#EEEEEE";
            public const string Lighten4 = "#F5F5F5";
            public const string Lighten5 = "#FAFAFA";
        }
    }
}

namespace QuestPDF.Fluent
{
    using QuestPDF.Helpers;

    public interface IDocumentContainer
    {
        void Page(Action<PageDescriptor> pagina);
    }

    public sealed class Document : IDocumentContainer
    {
        private readonly List<PageDescriptor> _paginas = [];

        private Document() { }

        public static Document Create(Action<IDocumentContainer> contenido)
        {
            var documento = new Document();
            contenido(documento);
            return documento;
        }

        public void Page(Action<PageDescriptor> pagina)
        {
            var descriptor = new PageDescriptor();
            pagina(descriptor);
            _paginas.Add(descriptor);
        }

        public byte[] GeneratePdf() => Dibujante.Generar(_paginas);
    }

    public sealed class PageDescriptor
    {
        internal PageSize Tamano { get; private set; } = PageSizes.A4;
        internal float Margen { get; private set; }
        internal string? ColorPagina { get; private set; }
        internal TextStyle Estilo { get; } = new();
        internal Contenedor Encabezado { get; } = new();
        internal Contenedor Contenido { get; } = new();
        internal Contenedor Pie { get; } = new();

        public void Size(PageSize tamano) => Tamano = tamano;

        public void Margin(float valor, Unit unidad = Unit.Point) => Margen = Unidades.APuntos(valor, unidad);

        public void PageColor(string color) => ColorPagina = color;

        /// <summary>
        /// The style the lambda returns is ignored, and only changes made to Estilo in place are
        /// kept. QuestPDF uses the returned style instead, so a lambda that builds and returns a
        /// different TextStyle has no effect here.
        /// </summary>
        public void DefaultTextStyle(Func<TextStyle, TextStyle> estilo) => estilo(Estilo);

        public IContainer Header() => Encabezado;

        public IContainer Content() => Contenido;

        public IContainer Footer() => Pie;
    }

    public sealed class ColumnDescriptor
    {
        internal Columna Columna { get; } = new();

        public IContainer Item()
        {
            var item = new Contenedor();
            Columna.Items.Add(item);
            return item;
        }
    }

    public sealed class RowDescriptor
    {
        internal Fila Fila { get; } = new();

        public IContainer RelativeItem(float tamano = 1) => Fila.Agregar(tamano, constante: false);

        public IContainer ConstantItem(float tamano) => Fila.Agregar(tamano, constante: true);
    }

    public sealed class TableDescriptor
    {
        internal Tabla Tabla { get; } = new();

        public void ColumnsDefinition(Action<TableColumnsDefinitionDescriptor> columnas) => columnas(new TableColumnsDefinitionDescriptor(Tabla));

        public void Header(Action<TableCellDescriptor> encabezado) => encabezado(new TableCellDescriptor(Tabla, encabezado: true));

        public ITableCellContainer Cell() => Tabla.AgregarCelda(encabezado: false);
    }

    public sealed class TableColumnsDefinitionDescriptor
    {
        private readonly Tabla _tabla;

        internal TableColumnsDefinitionDescriptor(Tabla tabla) => _tabla = tabla;

        public void ConstantColumn(float ancho) => _tabla.Columnas.Add((ancho, true));

        public void RelativeColumn(float tamano = 1) => _tabla.Columnas.Add((tamano, false));
    }

    public sealed class TableCellDescriptor
    {
        private readonly Tabla _tabla;
        private readonly bool _encabezado;

        internal TableCellDescriptor(Tabla tabla, bool encabezado)
        {
            _tabla = tabla;
            _encabezado = encabezado;
        }

        public ITableCellContainer Cell() => _tabla.AgregarCelda(_encabezado);
    }

    public sealed class TextDescriptor
    {
        internal BloqueTexto Bloque { get; } = new();

        public TextSpanDescriptor Span(string? texto) => Bloque.Agregar(texto ?? "", TipoTramo.Texto);

        public TextSpanDescriptor CurrentPageNumber() => Bloque.Agregar("", TipoTramo.PaginaActual);

        public TextSpanDescriptor TotalPages() => Bloque.Agregar("", TipoTramo.TotalPaginas);
    }

    public class TextSpanDescriptor
    {
        internal Tramo Tramo { get; }

        internal TextSpanDescriptor(Tramo tramo) => Tramo = tramo;

        public TextSpanDescriptor FontSize(float tamano)
        {
            Tramo.Tamano = tamano;
            return this;
        }

        public TextSpanDescriptor Bold()
        {
            Tramo.Negrita = true;
            return this;
        }

        /// <summary>
        /// Behaves exactly like Bold here, whereas QuestPDF gives semibold a lighter weight (600)
        /// than bold (700).
        /// </summary>
        public TextSpanDescriptor SemiBold() => Bold();

        public TextSpanDescriptor FontColor(string color)
        {
            Tramo.Color = color;
            return this;
        }
    }

    public sealed class TextBlockDescriptor : TextSpanDescriptor
    {
        private readonly BloqueTexto _bloque;

        internal TextBlockDescriptor(BloqueTexto bloque, Tramo tramo) : base(tramo) => _bloque = bloque;

        public new TextBlockDescriptor FontSize(float tamano)
        {
            base.FontSize(tamano);
            return this;
        }

        public new TextBlockDescriptor Bold()
        {
            base.Bold();
            return this;
        }

        public new TextBlockDescriptor SemiBold() => Bold();

        public new TextBlockDescriptor FontColor(string color)
        {
            base.FontColor(color);
            return this;
        }

        public TextBlockDescriptor AlignRight()
        {
            _bloque.Alineacion = Alineacion.Derecha;
            return this;
        }

        public TextBlockDescriptor AlignCenter()
        {
            _bloque.Alineacion = Alineacion.Centro;
            return this;
        }
    }

    public sealed class ImageDescriptor
    {
        /// <summary>
        /// Returns itself without recording anything. QuestPDF's FitArea instead makes the image
        /// scale to fill the available area while keeping its aspect ratio.
        /// </summary>
        public ImageDescriptor FitArea() => this;
    }

    public sealed class LineDescriptor
    {
        private readonly Linea _linea;

        internal LineDescriptor(Linea linea) => _linea = linea;

        public LineDescriptor LineColor(string color)
        {
            _linea.Color = color;
            return this;
        }
    }

    /// <summary>Los metodos fluidos de un <see cref="IContainer"/>: cada uno pone un elemento y devuelve el lugar de adentro.</summary>
    public static class ContainerExtensions
    {
        public static void Column(this IContainer c, Action<ColumnDescriptor> columna)
        {
            var descriptor = new ColumnDescriptor();
            columna(descriptor);
            Poner(c, descriptor.Columna);
        }

        public static void Row(this IContainer c, Action<RowDescriptor> fila)
        {
            var descriptor = new RowDescriptor();
            fila(descriptor);
            Poner(c, descriptor.Fila);
        }

        public static void Table(this IContainer c, Action<TableDescriptor> tabla)
        {
            var descriptor = new TableDescriptor();
            tabla(descriptor);
            Poner(c, descriptor.Tabla);
        }

        public static TextBlockDescriptor Text(this IContainer c, string? texto)
        {
            var bloque = new BloqueTexto();
            var tramo = bloque.Agregar(texto ?? "", TipoTramo.Texto).Tramo;
            Poner(c, bloque);
            return new TextBlockDescriptor(bloque, tramo);
        }

        public static void Text(this IContainer c, Action<TextDescriptor> texto)
        {
            var descriptor = new TextDescriptor();
            texto(descriptor);
            Poner(c, descriptor.Bloque);
        }

        public static ImageDescriptor Image(this IContainer c, byte[] imagen)
        {
            Poner(c, new Imagen(imagen));
            return new ImageDescriptor();
        }

        public static LineDescriptor LineHorizontal(this IContainer c, float grosor)
        {
            var linea = new Linea(grosor);
            Poner(c, linea);
            return new LineDescriptor(linea);
        }

        public static IContainer Padding(this IContainer c, float valor) => Envolver(c, new Relleno(valor, valor, valor, valor));

        public static IContainer PaddingVertical(this IContainer c, float valor) => Envolver(c, new Relleno(0, valor, 0, valor));

        public static IContainer PaddingHorizontal(this IContainer c, float valor) => Envolver(c, new Relleno(valor, 0, valor, 0));

        public static IContainer PaddingTop(this IContainer c, float valor) => Envolver(c, new Relleno(0, valor, 0, 0));

        public static IContainer PaddingRight(this IContainer c, float valor) => Envolver(c, new Relleno(0, 0, valor, 0));

        public static IContainer AlignRight(this IContainer c) => Envolver(c, new Alinear(Alineacion.Derecha, abajo: false));

        public static IContainer AlignCenter(this IContainer c) => Envolver(c, new Alinear(Alineacion.Centro, abajo: false));

        public static IContainer AlignBottom(this IContainer c) => Envolver(c, new Alinear(Alineacion.Izquierda, abajo: true));

        public static IContainer Height(this IContainer c, float alto) => Envolver(c, new Alto(alto));

        public static IContainer Background(this IContainer c, string color) => Envolver(c, new Fondo(color));

        public static IContainer Border(this IContainer c, float grosor) => Envolver(c, new Borde(grosor, soloAbajo: false));

        public static IContainer BorderBottom(this IContainer c, float grosor) => Envolver(c, new Borde(grosor, soloAbajo: true));

        public static IContainer BorderColor(this IContainer c, string color)
        {
            if (((Contenedor)c).Dueno is Borde borde)
                borde.Color = color;
            return c;
        }

        public static ITableCellContainer ColumnSpan(this ITableCellContainer c, uint columnas)
        {
            ((Contenedor)c).Expansion = (int)columnas;
            return c;
        }

        public static ITableCellContainer ColumnSpan(this ITableCellContainer c, int columnas) => c.ColumnSpan((uint)columnas);

        private static void Poner(IContainer c, Nodo nodo) => ((Contenedor)c).Hijo = nodo;

        private static IContainer Envolver(IContainer c, Decorador decorador)
        {
            Poner(c, decorador);
            return decorador.Interior;
        }
    }
}
