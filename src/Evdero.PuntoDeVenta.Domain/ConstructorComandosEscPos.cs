namespace Evdero.PuntoDeVenta.Domain;

/// <summary>
///     Construye el byte[] de comandos ESC/POS que entienden las impresoras
///     térmicas. Cada método agrega su comando al final y devuelve la
///     misma instancia para encadenar; mientras no haya caracteres fuera de la
///     página activa el resultado es determinista y se puede probar byte a byte.
/// </summary>
public sealed class ConstructorComandosEscPos
{
    /// <summary>
    /// Bytes accumulate in call order and are never cleared, so one instance produces one job.
    /// </summary>
    private readonly List<byte> _buffer;
    private readonly PaginaCodigosImpresora _pagina;

    public ConstructorComandosEscPos(
        PaginaCodigosImpresora? pagina = null)
    {
        _buffer = [];
        // A null page uses the default page.
        _pagina = pagina ?? PaginaCodigosImpresora.Predeterminada;
    }

    /// <summary>Reinicia la impresora y fija la página de códigos vigente.</summary>
    public ConstructorComandosEscPos Inicializar()
    {
        _buffer.AddRange([0x1B, 0x40]);
        // ESC t must come after ESC @ because the reset restores the printer's default code table.
        _buffer.AddRange([0x1B, 0x74, _pagina.Numero]);

        return this;
    }

    /// <summary>Imprime texto con los caracteres de la página activa.</summary>
    public ConstructorComandosEscPos Texto(string texto)
    {
        // Characters the page's encoding cannot represent are replaced by that encoding, so the
        // output is only predictable for text within the page.
        _buffer.AddRange(_pagina.Codificacion.GetBytes(texto));

        return this;
    }

    /// <summary>Encendido del énfasis (negrita).</summary>
    public ConstructorComandosEscPos NegritaOn()
    {
        _buffer.AddRange([0x1B, 0x45, 0x01]);

        return this;
    }

    /// <summary>Apagado del énfasis (negrita).</summary>
    public ConstructorComandosEscPos NegritaOff()
    {
        _buffer.AddRange([0x1B, 0x45, 0x00]);

        return this;
    }

    /// <summary>Alineación horizontal de las próximas líneas.</summary>
    public ConstructorComandosEscPos Alinear(Alineacion alineacion)
    {
        var codigo = alineacion switch
        {
            Alineacion.Izquierda => 0,
            Alineacion.Centro => 1,
            Alineacion.Derecha => 2,
            _ => throw new ArgumentOutOfRangeException(nameof(alineacion), alineacion, null),
        };

        _buffer.AddRange([0x1B, 0x61, (byte)codigo]);

        return this;
    }

    /// <summary>
    ///     Línea con un carácter repetido a lo ancho del papel, seguida de un
    ///     salto de línea.
    /// </summary>
    public ConstructorComandosEscPos LineaSeparadora(char caracter, int ancho)
    {
        // The width counts characters. Zero prints just the line feed, and a negative width throws
        // from the string constructor.
        _buffer.AddRange(_pagina.Codificacion.GetBytes(new string(caracter, ancho)));
        _buffer.Add(0x0A);

        return this;
    }

    /// <summary>Avanza el papel una o varias líneas.</summary>
    public ConstructorComandosEscPos SaltoLinea(int veces = 1)
    {
        // Zero or negative counts add nothing.
        for (var i = 0; i < veces; i++)
            _buffer.Add(0x0A);

        return this;
    }

    /// <summary>Avanza el papel las líneas indicadas y lo corta.</summary>
    public ConstructorComandosEscPos CortarPapel(int lineasDeAvance = 5)
    {
        SaltoLinea(lineasDeAvance);
        // The feed comes first so the last printed lines clear the cutter. GS V 1 is the partial
        // cut.
        _buffer.AddRange([0x1D, 0x56, 0x01]);

        return this;
    }

    /// <summary>Tamaño del texto: doble ancho y doble alto por separado.</summary>
    public ConstructorComandosEscPos TamanoTexto(
        bool dobleAncho,
        bool dobleAlto)
    {
        // The high nibble selects double width and the low nibble double height, so both set give
        // 0x11.
        var tamano = (byte)((dobleAncho ? 0x10 : 0x00) | (dobleAlto ? 0x01 : 0x00));
        _buffer.AddRange([0x1D, 0x21, tamano]);

        return this;
    }

    /// <summary>Encendido del modo invertido: el texto se imprime en blanco sobre fondo negro.</summary>
    public ConstructorComandosEscPos InvertidoOn()
    {
        _buffer.AddRange([0x1D, 0x42, 0x01]);

        return this;
    }

    /// <summary>Apagado del modo invertido: vuelve al texto negro sobre papel blanco.</summary>
    public ConstructorComandosEscPos InvertidoOff()
    {
        _buffer.AddRange([0x1D, 0x42, 0x00]);

        return this;
    }

    /// <summary>Selección de la fuente de la impresora.</summary>
    public ConstructorComandosEscPos Fuente(FuenteImpresora fuente)
    {
        // Any font other than B selects font A.
        _buffer.AddRange([0x1B, 0x4D, fuente == FuenteImpresora.B ? (byte)0x01 : (byte)0x00]);

        return this;
    }

    /// <summary>
    ///     Pulso de apertura del cajón de dinero por el pin 2.
    /// </summary>
    public ConstructorComandosEscPos AbrirCajonDinero()
    {
        // Pulse times are in 2 ms units, so 0x19 is 50 ms on and 0xFA is 500 ms off.
        _buffer.AddRange([0x1B, 0x70, 0x00, 0x19, 0xFA]);

        return this;
    }

    /// <summary>Bytes construidos hasta el momento.</summary>
    public byte[] Construir() => [.. _buffer];

    /// <summary>
    ///     Comando que pide a la impresora su estado.
    /// </summary>
    public static byte[] ConsultarEstado() => [0x10, 0x04, 0x01];
}
