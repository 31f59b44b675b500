using Microsoft.Data.Sqlite;

namespace Evdero.SharedKernel.Respaldo;

/// <summary>
/// Toma una copia consistente de la base de datos viva, en caliente, con
/// el mecanismo que SQLite ya trae para eso: <c>VACUUM INTO</c>.
///
/// La razón de existir de este mecanismo en vez de copiar el archivo con
/// <see cref="File.Copy"/> es que la base viva corre en modo WAL: hay
/// confirmaciones recientes que todavía no bajaron al archivo principal.
/// Copiar solo el archivo <c>.db</c> de una base viva puede dejar fuera
/// justo esas confirmaciones. <c>VACUUM INTO</c> es un comando nativo de
/// SQLite que lee la base tomando el punto actual e incluyendo el WAL, y
/// escribe la copia destino ya compactada y aislada.
///
/// Antes de copiar se revisa la integridad de la base viva: si no pasa,
/// no se genera ninguna copia.
/// </summary>
public static class CapturadorRespaldo
{
    /// <summary>
    /// Genera la copia dentro de <paramref name="carpetaDestinoTemporal"/>
    /// y devuelve su ruta completa. No deja basura si falla: el archivo
    /// parcial se borra.
    /// </summary>
    public static Result<string> Capturar(string rutaBaseOrigen, string carpetaDestinoTemporal)
    {
        // A missing file is reported here instead of being opened, because opening it would create
        // a new empty database.
        if (!File.Exists(rutaBaseOrigen))
        {
            return Result.Fallido<string>("RESPALDO.ORIGEN_NO_EXISTE",
                $"No existe la base de datos en {rutaBaseOrigen}.");
        }

        // The random name keeps two captures in the same folder from sharing a file.
        var rutaCopia = Path.Combine(carpetaDestinoTemporal, $"respaldo-{Guid.NewGuid():N}.db");
        var exitoso = false;

        try
        {
            // Pooling=False makes disposing the connection release the file. Default Timeout gives
            // each command 30 seconds to wait.
            using var conexion = new SqliteConnection($"Data Source={rutaBaseOrigen};Default Timeout=30;Pooling=False");
            conexion.Open();

            var integridadOrigen = LeerIntegridad(conexion);
            // integrity_check returns the single row "ok" when healthy. Anything else is its first
            // problem report.
            if (!string.Equals(integridadOrigen, "ok", StringComparison.OrdinalIgnoreCase))
            {
                return Result.Fallido<string>("RESPALDO.ORIGEN_CORRUPTO",
                    $"La base de datos viva no pasó integrity_check: {integridadOrigen}. " +
                    "No se respalda para no pisar la última copia buena.");
            }

            using var comando = conexion.CreateCommand();
            // Single quotes are doubled so the path stays one SQL string literal.
            comando.CommandText = $"VACUUM INTO '{rutaCopia.Replace("'", "''")}';";
            comando.ExecuteNonQuery();

            if (!File.Exists(rutaCopia))
            {
                return Result.Fallido<string>("RESPALDO.CAPTURA_FALLIDA",
                    "VACUUM INTO terminó sin error pero no dejó ningún archivo.");
            }

            exitoso = true;
            return Result.Exitoso(rutaCopia);
        }
        catch (Exception ex)
        {
            return Result.Fallido<string>("RESPALDO.CAPTURA_FALLIDA", ex.Message);
        }
        finally
        {
            // This also runs on the early returns and on exceptions. It removes any half-written
            // copy.
            if (!exitoso)
            {
                BorrarSiQuedo(rutaCopia);
            }
        }
    }

    private static string LeerIntegridad(SqliteConnection conexion)
    {
        using var comando = conexion.CreateCommand();
        comando.CommandText = "PRAGMA integrity_check;";
        // A null result is turned into readable text so the error message is never empty.
        return comando.ExecuteScalar() as string ?? "sin respuesta";
    }

    private static void BorrarSiQuedo(string ruta)
    {
        try
        {
            if (File.Exists(ruta))
            {
                File.Delete(ruta);
            }
        }
        catch
        {
        }
    }
}
