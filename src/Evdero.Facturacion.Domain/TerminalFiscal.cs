/*
 * Models one fiscal terminal under an emission point: its fixed five-digit code, a renameable
 * display name, a printer configuration and one consecutive counter per document type. The
 * counters list grows lazily through ObtenerOCrearConsecutivo, which the emission point calls when
 * numbering a document.
 */
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Domain;

public sealed class TerminalFiscal : EntidadBase
{
    private readonly List<ConsecutivoFiscal> _consecutivos = [];

    public ByteAether.Ulid.Ulid PuntoEmisionFiscalId { get; private set; }
    public ByteAether.Ulid.Ulid TerminalId { get; private set; }
    public string CodigoTerminal { get; private set; }
    public string Nombre { get; private set; }
    public string? NombreEquipo { get; private set; }
    /// <summary>
    /// A new terminal starts with an unconfigured printer rather than null, so reading Impresora
    /// needs no null check before configuration.
    /// </summary>
    public ConfiguracionImpresora Impresora { get; private set; } =
        new ConfiguracionImpresora(TipoConexionImpresora.SinConfigurar, null, null, 9100, 48, true, null);

    public IReadOnlyCollection<ConsecutivoFiscal> Consecutivos => _consecutivos.AsReadOnly();

    internal TerminalFiscal(
        ByteAether.Ulid.Ulid puntoEmisionFiscalId,
        ByteAether.Ulid.Ulid terminalId,
        string codigoTerminal,
        string nombre,
        string? nombreEquipo)
    {
        PuntoEmisionFiscalId = puntoEmisionFiscalId;
        TerminalId = terminalId;
        CodigoTerminal = codigoTerminal;
        Nombre = nombre;
        NombreEquipo = nombreEquipo;
    }
    private TerminalFiscal()
    {
        CodigoTerminal = null!;
        Nombre = null!;
    }

    public Result Renombrar(string nuevoNombre)
    {
        if (string.IsNullOrWhiteSpace(nuevoNombre))
        {
            return Result.Fallido(
                "FACTURACION.NOMBRE_TERMINAL_VACIO",
                "El nombre de la caja no puede estar vacío.");
        }

        // The name is stored trimmed, so surrounding spaces never reach it.
        Nombre = nuevoNombre.Trim();
        return Result.Exitoso();
    }

    public ConsecutivoFiscal ObtenerOCrearConsecutivo(TipoDocumentoFiscal tipo)
    {
        // There is at most one counter per document type, and a repeat call returns the same
        // instance, so its sequence continues.
        var existente = _consecutivos.Find(c => c.TipoDocumento == tipo);
        if (existente is not null)
        {
            return existente;
        }

        // Id is this terminal's entity Id, the key that
        // PuntoEmisionFiscal.ObtenerSiguienteConsecutivo searches by.
        var consecutivo = new ConsecutivoFiscal(Id, tipo);
        _consecutivos.Add(consecutivo);
        return consecutivo;
    }

    public Result ConfigurarImpresora(ConfiguracionImpresora impresora)
    {
        // Each connection type requires only its own field, while other types, including
        // SinConfigurar, pass without checks.
        if (impresora.TipoConexion == TipoConexionImpresora.Usb && string.IsNullOrWhiteSpace(impresora.PuertoUsb))
        {
            return Result.Fallido(
                "FACTURACION.IMPRESORA_PUERTO_USB_REQUERIDO",
                "Una impresora por USB necesita el puerto (ej. COM3).");
        }

        if (impresora.TipoConexion == TipoConexionImpresora.Red && string.IsNullOrWhiteSpace(impresora.DireccionIp))
        {
            return Result.Fallido(
                "FACTURACION.IMPRESORA_IP_REQUERIDA",
                "Una impresora por red necesita la dirección IP.");
        }

        if (impresora.TipoConexion == TipoConexionImpresora.ImpresoraWindows
            && string.IsNullOrWhiteSpace(impresora.NombreImpresoraWindows))
        {
            return Result.Fallido(
                "FACTURACION.IMPRESORA_NOMBRE_WINDOWS_REQUERIDO",
                "Una impresora de Windows necesita el nombre exacto con el que quedó instalada.");
        }

        // This is reached only after validation, so a rejected configuration leaves the previous
        // one in place.
        Impresora = impresora;
        return Result.Exitoso();
    }
}
