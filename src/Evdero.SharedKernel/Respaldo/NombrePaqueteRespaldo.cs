using System.Globalization;

namespace Evdero.SharedKernel.Respaldo;

/// <summary>
/// Convenio de nombres del paquete <c>.llarbak</c>: el nombre final lleva
/// fecha, tenant y <c>TerminalId</c>.
///
/// El <c>TenantId</c> viaja siempre en el nombre: es lo que evita mezclar
/// respaldos de dos clientes distintos sin depender de la carpeta donde
/// quede el paquete.
///
/// El prefijo <c>evdero-</c> sirve para reconocer un paquete de este
/// producto.
/// </summary>
public static class NombrePaqueteRespaldo
{
    /// <summary>
    /// Nombre final del paquete para un respaldo que se está haciendo
    /// ahora. Formato: <c>evdero-AAAA-MM-DD-HHmmss-&lt;tenant&gt;-&lt;terminal&gt;.llarbak</c>.
    /// </summary>
    public static string Generar(string tenantId, string terminalId, DateTimeOffset ahora)
    {
        // The timestamp uses ahora's own offset without converting it. TryLeerFecha reads it back
        // as UTC, so only a UTC ahora round-trips exactly.
        return $"evdero-{ahora:yyyy-MM-dd-HHmmss}-{tenantId}-{terminalId}.llarbak";
    }

    /// <summary>
    /// ¿Este paquete es de ESTA cuenta y ESTA terminal?
    /// </summary>
    public static bool PerteneceA(string ruta, string tenantId, string terminalId)
    {
        // Any extension is stripped and not checked. Comparisons are ordinal, so ids that differ
        // only by case do not match.
        var nombre = Path.GetFileNameWithoutExtension(ruta);
        return nombre.StartsWith("evdero-", StringComparison.Ordinal)
            && nombre.EndsWith($"-{tenantId}-{terminalId}", StringComparison.Ordinal);
    }

    /// <summary>
    /// ¿Este paquete es de ESTA cuenta, sin importar a qué terminal
    /// pertenezca?
    /// </summary>
    public static bool PerteneceALaCuenta(string ruta, string tenantId)
    {
        return LeerTerminalId(ruta, tenantId) is not null;
    }

    /// <summary>
    /// El <c>TerminalId</c> que escribe el propio nombre del paquete, o
    /// <c>null</c> si el paquete no es de esta cuenta, no es de este
    /// producto, o no lleva terminal.
    /// </summary>
    public static string? LeerTerminalId(string ruta, string tenantId)
    {
        var nombre = Path.GetFileNameWithoutExtension(ruta);
        if (!nombre.StartsWith("evdero-", StringComparison.Ordinal))
        {
            return null;
        }

        // The first "-tenant-" occurrence counts. Everything after it is the terminal id, hyphens
        // included.
        var marcador = $"-{tenantId}-";
        var posicion = nombre.IndexOf(marcador, StringComparison.Ordinal);
        if (posicion < 0)
        {
            return null;
        }

        var terminalId = nombre[(posicion + marcador.Length)..];
        // A name ending right after the tenant id carries no terminal.
        return terminalId.Length > 0 ? terminalId : null;
    }

    /// <summary>
    /// Fecha de captura del paquete, leída del propio nombre.
    /// <c>false</c> si el paquete no es de este producto o la fecha no
    /// viene en el formato <c>AAAA-MM-DD-HHmmss</c> (por ejemplo, sin
    /// segundos).
    /// </summary>
    public static bool TryLeerFecha(string ruta, out DateTimeOffset fecha)
    {
        fecha = default;

        var nombre = Path.GetFileNameWithoutExtension(ruta);
        if (!nombre.StartsWith("evdero-", StringComparison.Ordinal))
        {
            return false;
        }

        // "evdero-" is 7 characters and the timestamp 17, so a valid name has at least 24.
        if (nombre.Length < 24)
        {
            return false;
        }

        // Only the fixed slice after the prefix is parsed; tenant and terminal are not checked
        // here.
        var marcaFecha = nombre.Substring(7, 17);
        if (!DateTime.TryParseExact(
                marcaFecha,
                "yyyy-MM-dd-HHmmss",
                CultureInfo.InvariantCulture,
                DateTimeStyles.None,
                out var instante))
        {
            return false;
        }

        // Treated as UTC, matching what Generar writes for a UTC ahora.
        fecha = new DateTimeOffset(instante, TimeSpan.Zero);
        return true;
    }
}
