/*
 * Builds one backup package from the live database and its images. CapturadorRespaldo.Capturar
 * writes a hot copy into a temporary folder, and that copy is reopened read-only and checked with
 * integrity_check. Its size and SHA-256 go into a manifest, and the copy, the images and the
 * manifest are zipped as a ".parcial" file in the destination folder. That file is renamed to its
 * final name only after the zip is complete. Errors come back as a failed Result, and the finally
 * block cleans up temporary files on every path.
 */
using System.IO.Compression;
using Microsoft.Data.Sqlite;

namespace Evdero.SharedKernel.Respaldo;

/// <summary>
/// Empaqueta un respaldo completo y verifica su integridad antes de
/// soltarlo en la carpeta destino.
///
/// Un contenedor (zip), no un manifiesto aparte: copiar un único archivo
/// es la operación más segura. El <c>.llarbak</c> es un <c>.zip</c>
/// entendible por cualquier herramienta de archivos, no un formato
/// propietario: recuperar los datos no exige abrir esta app.
///
/// El paquete se escribe primero como <c>.parcial</c> y recién al terminar
/// se renombra al nombre final
/// <c>evdero-AAAA-MM-DD-HHmmss-&lt;tenant&gt;-&lt;terminal&gt;.llarbak</c>
/// dentro de <see cref="SolicitudRespaldo.CarpetaDestino"/>.
/// </summary>
public static class EmpaquetadorRespaldo
{
    public static Result<string> Empaquetar(SolicitudRespaldo solicitud)
    {
        // A GUID-named folder per call keeps concurrent backups apart, and finally deletes it
        // whatever the outcome.
        var carpetaTrabajo = Path.Combine(Path.GetTempPath(), $"evdero-respaldo-{Guid.NewGuid():N}");
        Directory.CreateDirectory(carpetaTrabajo);

        // Set only once the partial path is known and reset to null after the rename, so cleanup
        // deletes only an unfinished package.
        string? rutaZipParcial = null;

        try
        {
            var respaldoCapturado = CapturadorRespaldo.Capturar(solicitud.RutaBaseDatos, carpetaTrabajo);
            if (respaldoCapturado.EsFallido)
            {
                return respaldoCapturado;
            }

            // The source was checked before capture, and this second check on the copy catches a
            // bad write before anything is packaged.
            var integridadCopia = VerificarCopia(respaldoCapturado.Valor!);
            if (integridadCopia.EsFallido)
            {
                return Result.Fallido<string>(integridadCopia.Error!);
            }

            // Size and hash come from the uncompressed .db, so they can be compared against the
            // extracted file.
            var largoBase = new FileInfo(respaldoCapturado.Valor!).Length;
            var hash = CalcularSha256(respaldoCapturado.Valor!);

            var manifiesto = new ManifiestoRespaldo(
                solicitud.TenantId,
                solicitud.SucursalId,
                solicitud.Ahora,
                VersionApp.Actual(),
                solicitud.VersionEsquemaReplicado,
                largoBase,
                hash);

            Directory.CreateDirectory(solicitud.CarpetaDestino);

            var nombreFinal = NombrePaqueteRespaldo.Generar(
                solicitud.TenantId,
                solicitud.TerminalId,
                solicitud.Ahora);
            var rutaZipDestino = Path.Combine(solicitud.CarpetaDestino, nombreFinal);
            rutaZipParcial = rutaZipDestino + ".parcial";

            EscribirZip(rutaZipParcial, respaldoCapturado.Valor!, solicitud, manifiesto);
            // Two backups with the same tenant and terminal in the same second produce the same
            // name, so the later one replaces the earlier.
            File.Move(rutaZipParcial, rutaZipDestino, overwrite: true);
            rutaZipParcial = null;

            return Result.Exitoso(rutaZipDestino);
        }
        catch (UnauthorizedAccessException ex)
        {
            // A separate code lets callers tell an unwritable destination apart from other
            // failures.
            return Result.Fallido<string>("RESPALDO.DESTINO_SIN_PERMISO", ex.Message);
        }
        catch (Exception ex)
        {
            return Result.Fallido<string>("RESPALDO.EMPAQUETADO_FALLIDO", ex.Message);
        }
        finally
        {
            // Clears any pooled SQLite handles before the temporary folder is deleted.
            SqliteConnection.ClearAllPools();
            BorrarSiQuedo(rutaZipParcial);
            BorrarCarpeta(carpetaTrabajo);
        }
    }

    /// <summary>
    /// The layout is datos/&lt;source file name&gt;, imagenes/&lt;relative path&gt;, and
    /// manifiesto.json.
    /// </summary>
    private static void EscribirZip(
        string rutaZip,
        string rutaBaseCapturada,
        SolicitudRespaldo solicitud,
        ManifiestoRespaldo manifiesto)
    {
        using var zip = ZipFile.Open(rutaZip, ZipArchiveMode.Create);

        zip.CreateEntryFromFile(
            rutaBaseCapturada,
            $"datos/{Path.GetFileName(solicitud.RutaBaseDatos)}",
            CompressionLevel.Optimal);

        // With no images folder, the package still holds the database and the manifest.
        if (Directory.Exists(solicitud.CarpetaImagenes))
        {
            foreach (var rutaImagen in Directory.GetFiles(solicitud.CarpetaImagenes, "*", SearchOption.AllDirectories))
            {
                // Entry names use '/', so "fotos\a.png" becomes "imagenes/fotos/a.png".
                var relativa = Path.GetRelativePath(solicitud.CarpetaImagenes, rutaImagen)
                    .Replace(Path.DirectorySeparatorChar, '/');
                zip.CreateEntryFromFile(rutaImagen, $"imagenes/{relativa}", CompressionLevel.Optimal);
            }
        }

        var entradaManifiesto = zip.CreateEntry("manifiesto.json", CompressionLevel.Optimal);
        // Using declarations dispose in reverse order, so this writer flushes into the entry
        // before the archive is finalised.
        using var stream = new StreamWriter(entradaManifiesto.Open());
        stream.Write(manifiesto.Serializar());
    }

    private static Result VerificarCopia(string rutaCopia)
    {
        try
        {
            // ReadOnly keeps the check from modifying the copy that is hashed next.
            using var conexion = new SqliteConnection($"Data Source={rutaCopia};Mode=ReadOnly;Pooling=False");
            conexion.Open();

            using var comando = conexion.CreateCommand();
            comando.CommandText = "PRAGMA integrity_check;";
            // ExecuteScalar reads only the first row: "ok" for a sound file, otherwise the first
            // problem reported.
            var integridad = comando.ExecuteScalar() as string ?? "sin respuesta";

            return string.Equals(integridad, "ok", StringComparison.OrdinalIgnoreCase)
                ? Result.Exitoso()
                : Result.Fallido("RESPALDO.COPIA_INVALIDA", $"La copia recién hecha no pasó integrity_check: {integridad}.");
        }
        catch (SqliteException ex)
        {
            // Only SQLite errors are mapped here, and anything else reaches Empaquetar's general
            // catch.
            return Result.Fallido("RESPALDO.COPIA_INVALIDA", ex.Message);
        }
    }

    private static string CalcularSha256(string ruta)
    {
        using var fs = File.OpenRead(ruta);
        var bytes = System.Security.Cryptography.SHA256.HashData(fs);
        // Gives 64 uppercase hex characters.
        return Convert.ToHexString(bytes);
    }

    /// <summary>
    /// Errors are swallowed so that cleanup cannot replace the result already returned.
    /// </summary>
    private static void BorrarSiQuedo(string? ruta)
    {
        if (ruta is null)
        {
            return;
        }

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

    private static void BorrarCarpeta(string carpeta)
    {
        try
        {
            if (Directory.Exists(carpeta))
            {
                Directory.Delete(carpeta, recursive: true);
            }
        }
        catch
        {
        }
    }
}
