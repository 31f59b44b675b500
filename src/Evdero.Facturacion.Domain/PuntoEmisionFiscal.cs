/*
 * Holds a branch's fiscal emission point: a three-digit branch code plus the fiscal terminals
 * registered under it, each with a five-digit code unique within the point. Terminals enter only
 * through AgregarTerminal, either directly or via RegistrarTerminal, which picks the lowest free
 * code. ObtenerSiguienteConsecutivo then finds a terminal by its entity Id and hands numbering to
 * that terminal's per-document-type counter, which is created on first use.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Domain;

public sealed partial class PuntoEmisionFiscal : EntidadBase
{
    /// <summary>
    /// YaExistia is true when the terminal was already registered, in which case CodigoTerminal is
    /// its existing code and nothing was added.
    /// </summary>
    public sealed record TerminalRegistrada(string CodigoTerminal, bool YaExistia);

    public ByteAether.Ulid.Ulid TenantId { get; private set; }
    public ByteAether.Ulid.Ulid SucursalId { get; private set; }
    public string CodigoSucursal { get; private set; }

    private readonly List<TerminalFiscal> _terminales = [];

    public IReadOnlyCollection<TerminalFiscal> Terminales => _terminales.AsReadOnly();

    private PuntoEmisionFiscal(ByteAether.Ulid.Ulid tenantId, ByteAether.Ulid.Ulid sucursalId, string codigoSucursal)
    {
        TenantId = tenantId;
        SucursalId = sucursalId;
        CodigoSucursal = codigoSucursal;
    }

    private PuntoEmisionFiscal()
    {
        CodigoSucursal = null!;
    }

    public static Result<PuntoEmisionFiscal> Crear(
        ByteAether.Ulid.Ulid tenantId,
        ByteAether.Ulid.Ulid sucursalId,
        string codigoSucursal)
    {
        if (string.IsNullOrWhiteSpace(codigoSucursal) || !FormatoCodigoSucursal().IsMatch(codigoSucursal))
        {
            return Result.Fallido<PuntoEmisionFiscal>(
                "FACTURACION.CODIGO_SUCURSAL_INVALIDO",
                "El código de sucursal debe tener exactamente 3 dígitos numéricos.");
        }

        return Result.Exitoso(new PuntoEmisionFiscal(tenantId, sucursalId, codigoSucursal));
    }

    public Result AgregarTerminal(
        ByteAether.Ulid.Ulid terminalId,
        string codigoTerminal,
        string nombre,
        string? nombreEquipo = null)
    {
        if (string.IsNullOrWhiteSpace(codigoTerminal) || !FormatoCodigoTerminal().IsMatch(codigoTerminal))
        {
            return Result.Fallido(
                "FACTURACION.CODIGO_TERMINAL_INVALIDO",
                "El código de terminal debe tener exactamente 5 dígitos numéricos.");
        }

        // A terminal keeps its first code: asking again with a different code fails even if the
        // new code is free.
        var terminalConOtroCodigo = _terminales.Find(
            t => t.TerminalId == terminalId && t.CodigoTerminal != codigoTerminal);
        if (terminalConOtroCodigo is not null)
        {
            return Result.Fallido(
                "FACTURACION.TERMINAL_YA_REGISTRADA_CON_OTRO_CODIGO",
                $"Esta terminal ya está registrada ante Hacienda con el código '{terminalConOtroCodigo.CodigoTerminal}'. El código de una terminal fiscal no se puede cambiar una vez asignado.");
        }

        var codigoOcupado = _terminales.Find(t => t.CodigoTerminal == codigoTerminal);
        if (codigoOcupado is not null)
        {
            // The same terminal with the same code makes the call idempotent, and the existing
            // name and equipment name are left untouched.
            if (codigoOcupado.TerminalId == terminalId)
            {
                return Result.Exitoso();
            }

            return Result.Fallido(
                "FACTURACION.CODIGO_TERMINAL_DUPLICADO",
                "El código de terminal ya está en uso dentro de este punto de emisión.");
        }

        // Blank names fall back to the position the terminal will take, so with two terminals
        // already present the new one is named Terminal 3.
        var nombreFinal = string.IsNullOrWhiteSpace(nombre) ? $"Terminal {_terminales.Count + 1}" : nombre.Trim();
        // Id is this emission point's own entity Id, stored as the terminal's parent reference.
        _terminales.Add(new TerminalFiscal(Id, terminalId, codigoTerminal, nombreFinal, nombreEquipo));
        return Result.Exitoso();
    }

    public Result<TerminalRegistrada> RegistrarTerminal(
        ByteAether.Ulid.Ulid terminalId,
        string nombre,
        string? nombreEquipo = null)
    {
        var terminalExistente = _terminales.Find(t => t.TerminalId == terminalId);
        if (terminalExistente is not null)
        {
            return Result.Exitoso(new TerminalRegistrada(terminalExistente.CodigoTerminal, YaExistia: true));
        }

        // Codes are tried from 00001 upward and the first one not in use is taken, so with 00001
        // and 00003 taken it returns 00002; 00000 is never produced.
        for (var intento = 1; intento <= 99999; intento++)
        {
            var candidato = intento.ToString("D5", CultureInfo.InvariantCulture);
            if (_terminales.TrueForAll(t => t.CodigoTerminal != candidato))
            {
                // AgregarTerminal still runs its own checks, so any failure from it is passed
                // through unchanged.
                var agregado = AgregarTerminal(terminalId, candidato, nombre, nombreEquipo);
                return agregado.EsFallido
                    ? Result.Fallido<TerminalRegistrada>(agregado.Error!)
                    : Result.Exitoso(new TerminalRegistrada(candidato, YaExistia: false));
            }
        }

        return Result.Fallido<TerminalRegistrada>(
            "FACTURACION.CODIGO_TERMINAL_AGOTADO",
            "No se pudo generar un código de terminal libre para esta sucursal tras varios intentos.");
    }

    /// <summary>Reserva el siguiente consecutivo de la terminal fiscal indicada para el tipo de documento.</summary>
    public Result<long> ObtenerSiguienteConsecutivo(ByteAether.Ulid.Ulid terminalFiscalId, TipoDocumentoFiscal tipo)
    {
        // The terminal is matched on its entity Id, not on TerminalId, which is the key
        // AgregarTerminal and RegistrarTerminal use.
        var terminal = _terminales.Find(t => t.Id == terminalFiscalId);
        if (terminal is null)
        {
            return Result.Fallido<long>(
                "FACTURACION.TERMINAL_FISCAL_NO_ENCONTRADA",
                "La terminal fiscal no pertenece a este punto de emisión.");
        }

        // The counter for this document type is created on first request, so a terminal needs no
        // prior setup per type.
        return terminal.ObtenerOCrearConsecutivo(tipo).ObtenerSiguienteConsecutivo();
    }

    [GeneratedRegex(@"^\d{3}$")]
    private static partial Regex FormatoCodigoSucursal();

    [GeneratedRegex(@"^\d{5}$")]
    private static partial Regex FormatoCodigoTerminal();
}
