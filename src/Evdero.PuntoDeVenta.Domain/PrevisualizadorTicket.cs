namespace Evdero.PuntoDeVenta.Domain;

using System.Text;

/// <summary>
/// Convierte los comandos ESC/POS que produce la <see cref="MaquetaTicket">maqueta</see>
/// en sus líneas de caracteres, para la vista previa del ticket. Salta los
/// comandos de control y respeta el alineado y la fuente de cada línea.
/// </summary>
public static class PrevisualizadorTicket
{
    /// <summary>
    /// Argument bytes that follow each ESC command, so they are skipped and not printed as text.
    /// </summary>
    private static readonly Dictionary<byte, int> ArgumentosEsc = new()
    {
        [0x40] = 0,  // ESC @ inicializar
        [0x32] = 0,  // ESC 2 interlineado por defecto
        [0x74] = 1,  // ESC t página de códigos
        [0x61] = 1,  // ESC a alineado
        [0x45] = 1,  // ESC E negrita
        [0x4D] = 1,  // ESC M fuente
        [0x21] = 1,  // ESC ! modo de impresión
        [0x33] = 1,  // ESC 3 interlineado
        [0x70] = 3,  // ESC p cajón
    };

    private static readonly Dictionary<byte, int> ArgumentosGs = new()
    {
        [0x21] = 1,  // GS ! tamaño de caracteres
        [0x42] = 1,  // GS B blanco y negro
        [0x56] = 1,  // GS V corte
    };

    /// <summary>
    /// Command bytes become preview text lines; columnasFuenteA is the width of a line in font A.
    /// </summary>
    public static string ATexto(
        byte[] comandos,
        int columnasFuenteA,
        Encoding? codificacion = null)
    {
        var lineas = new List<string>();
        var texto = codificacion ?? PaginaCodigosImpresora.Predeterminada.Codificacion;
        var linea = new List<byte>();
        var alineacion = Alineacion.Izquierda;
        var alineacionDeLinea = Alineacion.Izquierda;
        var ancho = columnasFuenteA;
        var anchoDeLinea = columnasFuenteA;
        var i = 0;
        while (i < comandos.Length)
        {
            var b = comandos[i];
            if (b == 0x1B && i + 1 < comandos.Length) // secuencia ESC
            {
                var comando = comandos[i + 1];
                // An ESC command not in the table is taken to have one argument.
                var argumentos = ArgumentosEsc.GetValueOrDefault(comando, 1);
                // The parameter is 0 when the command has no argument or the buffer ends first.
                var parametro = argumentos > 0 && i + 2 < comandos.Length ? comandos[i + 2] : (byte)0;
                switch (comando)
                {
                    case 0x61: // ESC a alineado
                        alineacion = parametro switch
                        {
                            0x01 => Alineacion.Centro,
                            0x02 => Alineacion.Derecha,
                            _ => Alineacion.Izquierda,
                        };
                        // A line keeps the alignment in force at its first byte; a change in
                        // mid-line applies from the next line.
                        if (linea.Count == 0) alineacionDeLinea = alineacion;
                        break;
                    case 0x4D: // ESC M fuente: 0 = A (completa), 1 = B (compacta)
                        ancho = parametro == 0x01
                            ? MaquetaTicket.AnchoFuenteB(columnasFuenteA)
                            : columnasFuenteA;
                        // The width follows the same rule as the alignment: it is fixed at the
                        // first byte of the line.
                        if (linea.Count == 0) anchoDeLinea = ancho;
                        break;
                    case 0x40: // inicialización devuelve los valores por defecto
                        alineacion = alineacionDeLinea = Alineacion.Izquierda;
                        ancho = anchoDeLinea = columnasFuenteA;
                        break;
                }

                // This can step past the end of the buffer, which ends the loop.
                i += 2 + argumentos;
            }
            else if (b == 0x1D && i + 1 < comandos.Length) // secuencia GS
            {
                // A GS command not in the table is also taken to have one argument.
                i += 2 + ArgumentosGs.GetValueOrDefault(comandos[i + 1], 1);
            }
            else if (b == 0x0A) // salto de línea
            {
                CerrarLinea();
                i++;
            }
            else
            {
                linea.Add(b);
                i++;
            }
        }

        // Text after the last line feed still forms a line.
        if (linea.Count > 0) CerrarLinea();

        // Se descartan las líneas en blanco del final.
        while (lineas.Count > 0 && lineas[^1].Trim().Length == 0) lineas.RemoveAt(lineas.Count - 1);

        return string.Join(Environment.NewLine, lineas);

        void CerrarLinea()
        {
            lineas.Add(Alinear(texto.GetString(linea.ToArray()), alineacionDeLinea, anchoDeLinea));
            linea.Clear();
            // The next line starts with the alignment and width that are current now.
            alineacionDeLinea = alineacion;
            anchoDeLinea = ancho;
        }
    }

    /// <summary>
    /// Centra o alinea a la derecha el texto dentro del ancho de su línea, sin
    /// los espacios finales; si no cabe, lo deja como está.
    /// </summary>
    static string Alinear(string texto, Alineacion alineacion, int ancho)
    {
        var recortado = texto.TrimEnd();
        // Text longer than the line is returned whole, not cut.
        if (recortado.Length >= ancho) return recortado;
        return alineacion switch
        {
            Alineacion.Centro => new string(' ', (ancho - recortado.Length) / 2) + recortado,
            Alineacion.Derecha => recortado.PadLeft(ancho),
            _ => recortado,
        };
    }
}
