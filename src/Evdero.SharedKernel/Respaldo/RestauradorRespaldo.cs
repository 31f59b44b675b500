using System.IO.Compression;
using System.Security.Cryptography;
using Evdero.SharedKernel.Persistencia;
using Microsoft.Data.Sqlite;

namespace Evdero.SharedKernel.Respaldo;

/// <summary>
/// Restaura un paquete de respaldo sobre la carpeta de datos de la cuenta activa.
/// Es local y no toca la nube: restaurar no borra datos de otros inquilinos.
///
/// La carpeta de datos la entrega quien llama; no se deriva de dónde viva la base actual.
/// </summary>
public static class RestauradorRespaldo
{
    /// <summary>
    /// <paramref name="versionEsquemaSoportada"/> es la versión del replicado que esta
    /// instalación soporta: un paquete con esquema más nuevo no se restaura, porque la app que
    /// abriría ese respaldo no sabría servir esas filas.
    ///
    /// Devuelve además dónde quedó apartada la cuenta anterior, si ya existía: los datos viejos
    /// siguen en esa carpeta sin abrirse y sólo vale la pena borrarla cuando la restauración da
    /// bien la cuenta.
    /// </summary>
    public static Result<ResultadoRestauracion> Restaurar(
        string rutaPaquete, string carpetaDatos, int versionEsquemaSoportada)
    {
        // Empty means not created yet; the catch and finally blocks rely on this to decide what to
        // report and what to delete.
        var carpetaApartada = "";
        var carpetaTrabajo = "";

        try
        {
            /* La carpeta de trabajo se crea al lado de la de datos: el borrado de la de datos
               nunca puede llevarse la de trabajo con el paquete ya descomprimido. */
            var carpetaDatosCompleta = Path.GetFullPath(carpetaDatos);
            // A root path has no parent, so the work folder then goes under the temp path.
            var directorioPadre = Path.GetDirectoryName(carpetaDatosCompleta) ?? Path.GetTempPath();
            Directory.CreateDirectory(directorioPadre);

            // Swept before this run's folder is created, so the new folder is not removed.
            BarrerCarpetasDeTrabajoViejas(directorioPadre);

            // The prefix must match the sweep pattern ".evdero-restaurar-*". The 32-hex Guid keeps
            // each run's folder unique.
            carpetaTrabajo = Path.Combine(
                directorioPadre, $".evdero-restaurar-{Guid.NewGuid():N}");
            Directory.CreateDirectory(carpetaTrabajo);

            // Every check runs on the extracted copy, and no live file is touched until all of
            // them pass.
            var extraida = ExtraerYVerificar(rutaPaquete, carpetaTrabajo, versionEsquemaSoportada);
            if (extraida.EsFallido)
            {
                return Result.Fallido<ResultadoRestauracion>(extraida.Error);
            }

            var (manifiesto, rutaBase) = extraida.Valor;

            /* La identidad de cr-sqlite es persistente, así que el paquete trae la del origen:
               sin re-emitirla, dos terminales distintas publicarían los cambios propios con el
               mismo site_id y la app los descartaría por creer que son ecos de sí mismas. */
            var identidad = ReemitirSiteId(rutaBase);
            if (identidad.EsFallido)
            {
                return Result.Fallido<ResultadoRestauracion>(identidad.Error);
            }

            // The data folder may not exist yet on a first restore; in that case nothing is set
            // aside.
            Directory.CreateDirectory(carpetaDatosCompleta);
            // carpetaApartada is set through ref as soon as the set-aside folder exists, so the
            // catch below can name it even if a move fails midway.
            ReemplazarArchivosDeLaCuenta(
                carpetaTrabajo, rutaBase, carpetaDatosCompleta, manifiesto.CreadoEn,
                ref carpetaApartada);
            // Runs only after the files are in place, and its failures are ignored.
            BorrarCursoresDeSincronizacion(carpetaDatosCompleta, manifiesto.TenantId);

            return Result.Exitoso(new ResultadoRestauracion(carpetaApartada, manifiesto));
        }
        catch (Exception e)
        {
            /* El error nombra qué pasó (UnauthorizedAccess, IO) y no queda en un simple
               "restaurar falló": el archivo tocado y la causa son lo que un soporte necesita. */
            var codigo = e is UnauthorizedAccessException
                ? "RESTAURAR.SIN_PERMISO"
                : "RESTAURAR.FALLO_DE_ARCHIVOS";
            var detalle = e.Message;
            // Non-empty here only when the rollback could not move everything back; a set-aside
            // folder that was emptied is deleted and its path cleared.
            if (carpetaApartada.Length > 0 && Directory.Exists(carpetaApartada))
            {
                /* Los datos anteriores siguen apartados: el dueño tiene que saber dónde
                   quedaron. */
                detalle +=
                    " Los datos que tenía la instalación antes de restaurar siguen intactos en " +
                    $"\"{carpetaApartada}\", pero no se pudieron devolver a su lugar " +
                    "automáticamente. No borre esa carpeta: contacte soporte indicando esa ruta " +
                    "antes de reintentar.";
            }
            // Every exception, not only file errors, ends as one of these two codes.
            return Result.Fallido<ResultadoRestauracion>(codigo, detalle);
        }
        finally
        {
            /* Windows bloquea el borrado mientras el pool retenga conexiones abiertas sobre los
               archivos. */
            SqliteConnection.ClearAllPools();

            // The work folder is deleted on success and on failure; after a success it holds only
            // what was not moved out.
            if (carpetaTrabajo.Length > 0)
            {
                BorrarCarpeta(carpetaTrabajo);
            }
        }
    }

    /// <summary>
    /// A null RutaTrabajo means the live file is only set aside, with nothing installed in its
    /// place.
    /// </summary>
    private sealed record ArchivoDeCuenta(string RutaViva, string Relativa, string? RutaTrabajo);

    /// <summary>
    /// Los datos que trae el paquete pasan a ser la verdad de la cuenta: la base y sus imágenes
    /// se instalan en la carpeta de datos, y cada archivo existente que se sustituye se aparta a
    /// una carpeta hermana, a su ruta relativa; no se borra.
    /// </summary>
    private static void ReemplazarArchivosDeLaCuenta(
        string trabajo, string rutaBase, string carpetaDatosCompleta, DateTimeOffset marca,
        ref string apartada)
    {
        // Materialized once, because the iterator enumerates the work folder and files move out of
        // it below.
        var archivos = ListarArchivosDeLaCuenta(trabajo, rutaBase, carpetaDatosCompleta).ToList();
        // Only files that exist now are set aside; live images that the package does not bring
        // stay where they are.
        var sustituidos = archivos.Where(a => File.Exists(a.RutaViva)).ToList();

        // With nothing to set aside, no set-aside folder is created and apartada stays empty.
        if (sustituidos.Count == 0)
        {
            foreach (var archivo in archivos.Where(a => a.RutaTrabajo is not null))
            {
                InstalarArchivo(archivo);
            }
            return;
        }

        /* Si una instalación posterior falla, lo apartado vuelve a su lugar y el error se
           relanza: jamás ahogarlo. `apartada` sólo se vacía si la carpeta apartada quedó sin
           archivos. */
        var carpetaApartada = CrearCarpetaApartada(carpetaDatosCompleta, marca);
        // Assigned before the first move, so the caller learns the location even if that move
        // throws.
        apartada = carpetaApartada;
        var apartados = new List<ArchivoDeCuenta>();
        var instalados = new List<ArchivoDeCuenta>();
        try
        {
            foreach (var sustituido in sustituidos)
            {
                var destino = Path.Combine(carpetaApartada, sustituido.Relativa);
                Directory.CreateDirectory(Path.GetDirectoryName(destino)!);
                File.Move(sustituido.RutaViva, destino);
                apartados.Add(sustituido);
            }

            // Installs only after every replaced file has moved out, because File.Move without
            // overwrite fails on an occupied live path.
            foreach (var archivo in archivos.Where(a => a.RutaTrabajo is not null))
            {
                InstalarArchivo(archivo);
                instalados.Add(archivo);
            }
        }
        catch (Exception)
        {
            // New files go back to the work folder first, which frees the live paths so the
            // originals can return.
            foreach (var instalado in instalados)
            {
                IntentarRecuperarArchivo(instalado.RutaViva, instalado.RutaTrabajo!);
            }
            RecuperarLoQueSePueda(carpetaApartada, apartados, ref apartada);
            // Rethrown so Restaurar reports the original error.
            throw;
        }
    }

    private static void InstalarArchivo(ArchivoDeCuenta archivo)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(archivo.RutaViva)!);
        // A move, not a copy: the work folder sits beside the data folder, so this is normally a
        // rename on the same volume.
        File.Move(archivo.RutaTrabajo!, archivo.RutaViva);
    }

    /// <summary>
    /// Borra los cursores de sincronización de este inquilino.
    /// Sólo los de este inquilino: restaurar no toca los datos de los demás.
    /// </summary>
    private static void BorrarCursoresDeSincronizacion(
        string carpetaDatosCompleta, string tenantId)
    {
        try
        {
            var patrones = new[]
            {
                $"sincronizacion-cursor-descarga-{tenantId}-*.txt",
                $"sincronizacion-cursor-subida-{tenantId}-*.txt",
            };

            foreach (var patron in patrones)
            {
                // The wildcard covers any suffix after the tenant id; other tenants' cursors do
                // not match.
                foreach (var cursor in Directory.EnumerateFiles(carpetaDatosCompleta, patron))
                {
                    File.Delete(cursor);
                }
            }
        }
        /* La carpeta de datos exige permiso y un FS vivo; no hay adónde devolver el error desde
           una restauración ya completa. */
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Archivos persistentes de la cuenta: la base con sus sidecars -wal y -shm y la carpeta
    /// imagenes/.
    /// </summary>
    private static IEnumerable<ArchivoDeCuenta> ListarArchivosDeLaCuenta(
        string trabajo, string rutaBase, string carpetaDatosCompleta)
    {
        // Only a live base with the same file name as the package's base is set aside.
        var nombreBase = Path.GetFileName(rutaBase);

        /* El paquete no trae sidecars: los de la cuenta anterior pertenecen a otra base y se
           apartan sin reemplazo. */
        yield return new ArchivoDeCuenta(
            Path.Combine(carpetaDatosCompleta, nombreBase), nombreBase, rutaBase);

        foreach (var sidecar in new[] { "-wal", "-shm" })
        {
            var relativa = nombreBase + sidecar;
            yield return new ArchivoDeCuenta(
                Path.Combine(carpetaDatosCompleta, relativa), relativa, null);
        }

        var carpetaImagenesTrabajo = Path.Combine(trabajo, "imagenes");
        if (!Directory.Exists(carpetaImagenesTrabajo))
        {
            yield break;
        }

        foreach (var rutaTrabajo in Directory.EnumerateFiles(
                     carpetaImagenesTrabajo, "*", SearchOption.AllDirectories))
        {
            var relativa = Path.Combine(
                "imagenes", Path.GetRelativePath(carpetaImagenesTrabajo, rutaTrabajo));
            yield return new ArchivoDeCuenta(
                Path.Combine(carpetaDatosCompleta, relativa), relativa, rutaTrabajo);
        }
    }

    private static string CrearCarpetaApartada(string carpetaDatos, DateTimeOffset marca)
    {
        // Named from the backup's CreadoEn, not the current time. TrimEnd keeps a trailing
        // separator from putting the folder inside the data folder. A taken name gets "-1", then
        // "-2".
        var apartada =
            $"{carpetaDatos.TrimEnd(Path.DirectorySeparatorChar)}-reemplazado-{marca:yyyyMMdd-HHmmss}";
        var n = 1;
        while (Directory.Exists(apartada))
        {
            apartada =
                $"{carpetaDatos.TrimEnd(Path.DirectorySeparatorChar)}-reemplazado-{marca:yyyyMMdd-HHmmss}-{n++}";
        }

        Directory.CreateDirectory(apartada);
        return apartada;
    }

    private static void RecuperarLoQueSePueda(
        string carpetaApartada, List<ArchivoDeCuenta> apartados, ref string apartada)
    {
        foreach (var archivo in apartados)
        {
            // A live path that is still occupied means the new file could not be undone, so the
            // original stays set aside.
            if (!File.Exists(archivo.RutaViva))
            {
                IntentarRecuperarArchivo(
                    Path.Combine(carpetaApartada, archivo.Relativa), archivo.RutaViva);
            }
        }

        // Empty subfolders do not count. A folder with no files is deleted and apartada cleared,
        // so the error message points only at real data.
        if (!Directory.EnumerateFiles(carpetaApartada, "*", SearchOption.AllDirectories).Any())
        {
            BorrarCarpeta(carpetaApartada);
            apartada = "";
        }
    }

    private static void IntentarRecuperarArchivo(string origen, string destino)
    {
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(destino)!);
            File.Move(origen, destino);
        }
        /* Se exige permiso y destino accesible, y estamos desandando un error previo: un fallo
           acá no puede ahogar ese otro. */
        catch (Exception)
        {
        }
    }

    private sealed record ExtraccionRespaldo(ManifiestoRespaldo Manifiesto, string RutaBase);

    private static Result<ExtraccionRespaldo> ExtraerYVerificar(
        string rutaPaquete, string trabajo, int versionEsquemaSoportada)
    {
        ManifiestoRespaldo manifiesto;
        string rutaBase;

        try
        {
            using (var zip = ZipFile.OpenRead(rutaPaquete))
            {
                var entradaManifiesto = zip.GetEntry("manifiesto.json");
                if (entradaManifiesto is null)
                {
                    return Result.Fallido<ExtraccionRespaldo>(
                        "RESTAURAR.PAQUETE_ILEGIBLE", "El paquete no tiene manifiesto.json.");
                }

                using (var reader = new StreamReader(entradaManifiesto.Open()))
                {
                    manifiesto = ManifiestoRespaldo.Deserializar(reader.ReadToEnd());
                }

                if (manifiesto is null)
                {
                    return Result.Fallido<ExtraccionRespaldo>(
                        "RESTAURAR.PAQUETE_ILEGIBLE", "El manifiesto del paquete no se pudo leer.");
                }

                // The first entry under datos/ is the base; any other entry there is ignored.
                var entradaBase = zip.Entries.FirstOrDefault(
                    e => e.FullName.StartsWith("datos/", StringComparison.Ordinal));
                if (entradaBase is null)
                {
                    return Result.Fallido<ExtraccionRespaldo>(
                        "RESTAURAR.PAQUETE_ILEGIBLE", "El paquete no trae ninguna base de datos.");
                }

                // GetFileName drops subfolders, so the base always lands directly in the work
                // folder.
                rutaBase = Path.Combine(trabajo, Path.GetFileName(entradaBase.FullName));
                entradaBase.ExtractToFile(rutaBase);

                /* Sólo las entradas bajo imagenes/ con contenido: las de directorio no traen
                   datos y no se extraen. Cada destino tiene que quedar dentro de imagenes/ de
                   la carpeta de trabajo. */
                var carpetaImagenesTrabajo = Path.GetFullPath(Path.Combine(trabajo, "imagenes"))
                    .TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // Length > 0 also skips empty files, not only directory entries.
                foreach (var imagen in zip.Entries.Where(
                             e => e.FullName.StartsWith("imagenes/", StringComparison.Ordinal)
                                  && e.Length > 0))
                {
                    var destino = Path.GetFullPath(Path.Combine(
                        trabajo, imagen.FullName.Replace('/', Path.DirectorySeparatorChar)));
                    // The trailing separator keeps a sibling such as imagenes-x from passing the
                    // prefix test.
                    if (!destino.StartsWith(carpetaImagenesTrabajo, StringComparison.Ordinal))
                    {
                        throw new InvalidDataException(
                            $"La entrada \"{imagen.FullName}\" del paquete sale de imagenes/.");
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(destino)!);
                    imagen.ExtractToFile(destino);
                }
            }
        }
        catch (InvalidDataException e)
        {
            // ZipFile.OpenRead also throws InvalidDataException for a file that is not a zip.
            // Other IO errors propagate to Restaurar.
            return Result.Fallido<ExtraccionRespaldo>("RESTAURAR.PAQUETE_ILEGIBLE", e.Message);
        }

        /* El hash va después de extraer: la verificación lee el archivo ya puesto en disco. */
        using (var stream = File.OpenRead(rutaBase))
        {
            // Only the base is hashed; images are not checked. ToHexString gives uppercase, which
            // is why the comparison ignores case.
            var hash = Convert.ToHexString(SHA256.HashData(stream));
            if (!string.Equals(hash, manifiesto.Sha256Base, StringComparison.OrdinalIgnoreCase))
            {
                return Result.Fallido<ExtraccionRespaldo>(
                    "RESTAURAR.HASH_NO_COINCIDE",
                    "La base del paquete no coincide con su manifiesto - el archivo está " +
                    "dañado o alterado.");
            }
        }

        var integridad = VerificarIntegridad(rutaBase);
        if (integridad.EsFallido)
        {
            return Result.Fallido<ExtraccionRespaldo>(integridad.Error);
        }

        // Equal or older schemas pass; only a newer one is rejected.
        if (manifiesto.VersionEsquemaReplicado > versionEsquemaSoportada)
        {
            return Result.Fallido<ExtraccionRespaldo>(
                "RESTAURAR.ESQUEMA_MAS_NUEVO",
                $"El respaldo usa esquema replicado v{manifiesto.VersionEsquemaReplicado} y esta " +
                $"instalación soporta hasta v{versionEsquemaSoportada}. Actualizá la app primero.");
        }

        // Versions compare numerically, so 1.10.0 is newer than 1.9.0. If either version does not
        // parse, this check is skipped.
        if (Version.TryParse(manifiesto.VersionApp, out var versionPaquete)
            && Version.TryParse(VersionApp.Actual(), out var versionInstalada)
            && versionPaquete > versionInstalada)
        {
            return Result.Fallido<ExtraccionRespaldo>(
                "RESTAURAR.APP_MAS_NUEVA",
                $"El respaldo lo hizo la versión {manifiesto.VersionApp} y esta instalación es la " +
                $"{VersionApp.Actual()}. Actualizá la app primero.");
        }

        return Result.Exitoso(new ExtraccionRespaldo(manifiesto, rutaBase));
    }

    private static Result VerificarIntegridad(string rutaBase)
    {
        try
        {
            // Read-only and unpooled, so the check neither writes nor leaves a connection holding
            // the file.
            using (var conexion = new SqliteConnection(
                       $"Data Source={rutaBase};Mode=ReadOnly;Pooling=False"))
            {
                conexion.Open();
                using (var comando = conexion.CreateCommand())
                {
                    comando.CommandText = "PRAGMA integrity_check;";
                    // ExecuteScalar returns only the first row: "ok" on success, otherwise the
                    // first problem found.
                    var resultado = comando.ExecuteScalar() as string ?? "sin respuesta";

                    return string.Equals(resultado, "ok", StringComparison.OrdinalIgnoreCase)
                        ? Result.Exitoso()
                        : Result.Fallido(
                            "RESTAURAR.BASE_INVALIDA", $"integrity_check devolvió: {resultado}.");
                }
            }
        }
        catch (SqliteException e)
        {
            // Only SQLite errors become BASE_INVALIDA; any other error propagates.
            return Result.Fallido("RESTAURAR.BASE_INVALIDA", e.Message);
        }
        finally
        {
            SqliteConnection.ClearAllPools();
        }
    }

    /// <summary>
    /// Re-emite el site_id persistente de cr-sqlite: la tabla interna crsql_site_id guarda un
    /// BLOB y acá se reemplaza con bytes aleatorios frescos. Se afirma que el UPDATE afectó
    /// exactamente 1 fila: si no, la identidad de la terminal quedaría clonada. La identidad
    /// nueva cubre sólo lo que se escribe después.
    /// </summary>
    private static Result ReemitirSiteId(string rutaBase)
    {
        // Opened read-write on the extracted copy; the live base is untouched.
        using (var conexion = new SqliteConnection($"Data Source={rutaBase};Pooling=False"))
        {
            // Finalizar runs only if loading the extension succeeded.
            var extensionActiva = false;
            try
            {
                conexion.Open();
                ExtensionCrSqlite.CargarEn(conexion);
                extensionActiva = true;

                var tabla = BuscarTablaSiteId(conexion);
                if (tabla is null)
                {
                    return Result.Fallido(
                        "RESTAURAR.SITE_ID_NO_UBICABLE",
                        "No se encontró una única tabla interna de site_id de cr-sqlite. No se " +
                        "restaura: hacerlo clonaría la identidad de la terminal.");
                }

                var columnaBlob = BuscarColumnaBlob(conexion, tabla);
                if (columnaBlob is null)
                {
                    return Result.Fallido(
                        "RESTAURAR.SITE_ID_NO_UBICABLE",
                        $"La tabla {tabla} no tiene una única columna BLOB donde vive el site_id.");
                }

                using (var update = conexion.CreateCommand())
                {
                    // Names are quoted with doubled inner quotes.
                    update.CommandText =
                        $"UPDATE \"{tabla.Replace("\"", "\"\"")}\" SET \"{columnaBlob.Replace("\"", "\"\"")}\" = @nuevo WHERE ordinal = 0;";
                    // Fresh random bytes on every restore.
                    update.Parameters.AddWithValue("@nuevo", RandomNumberGenerator.GetBytes(16));

                    var afectadas = update.ExecuteNonQuery();

                    /* SQLite no avisa cuando un UPDATE no toca ninguna fila: se afirma, porque
                        un 0 sin esta línea pasaría por restauración exitosa con la identidad
                        clonada. */
                    if (afectadas != 1)
                    {
                        return Result.Fallido(
                            "RESTAURAR.SITE_ID_NO_REEMITIBLE",
                            $"El UPDATE de identidad afectó {afectadas} fila(s) en vez de 1 (no " +
                            "se encontró ordinal = 0 en crsql_site_id). No se restaura: reportar " +
                            "éxito sin re-emitir la identidad clonaría la terminal.");
                    }
                }

                return Result.Exitoso();
            }
            catch (SqliteException e)
            {
                // Only SQLite errors are caught here; others reach Restaurar's catch.
                return Result.Fallido("RESTAURAR.SITE_ID_NO_REEMITIBLE", e.Message);
            }
            finally
            {
                // This finally runs before the using disposes the connection, so Finalizar still
                // finds it open.
                if (extensionActiva)
                {
                    ExtensionCrSqlite.Finalizar(conexion);
                }

                SqliteConnection.ClearAllPools();
            }
        }
    }

    /// <summary>
    /// Ubica la tabla interna crsql_site_id de cr-sqlite; sin ella no hay identidad que
    /// re-emitir.
    /// </summary>
    private static string? BuscarTablaSiteId(SqliteConnection conexion)
    {
        using (var comando = conexion.CreateCommand())
        {
            comando.CommandText =
                "SELECT name FROM sqlite_master WHERE type = 'table' " +
                "AND name = 'crsql_site_id';";

            var tablas = new List<string>();
            using (var reader = comando.ExecuteReader())
            {
                while (reader.Read())
                {
                    tablas.Add(reader.GetString(0));
                }
                // The exact-name filter returns at most one row; zero means the cr-sqlite table is
                // absent.
                return tablas.Count == 1 ? tablas[0] : null;
            }
        }
    }

    private static string? BuscarColumnaBlob(SqliteConnection conexion, string tabla)
    {
        using (var comando = conexion.CreateCommand())
        {
            comando.CommandText = $"PRAGMA table_info(\"{tabla.Replace("\"", "\"\"")}\");";

            var columnasBlob = new List<string>();
            using (var reader = comando.ExecuteReader())
            {
                /* cid, name, type, notnull, dflt_value, pk */
                while (reader.Read())
                {
                    // Column 2 is the declared type; any type containing BLOB counts.
                    if (reader.GetString(2).Contains("BLOB", StringComparison.OrdinalIgnoreCase))
                    {
                        columnasBlob.Add(reader.GetString(1));
                    }
                }
                // Zero or several BLOB columns both fail, because no choice is made about which
                // column holds the id.
                return columnasBlob.Count == 1 ? columnasBlob[0] : null;
            }
        }
    }

    /// <summary>
    /// Una restauración interrumpida deja su carpeta de trabajo huérfana: hay que barrerla.
    /// </summary>
    private static void BarrerCarpetasDeTrabajoViejas(string carpetaPadre)
    {
        try
        {
            // Matches any leftover work folder in this parent, whichever run left it.
            foreach (var carpeta in Directory.EnumerateDirectories(carpetaPadre,
                         ".evdero-restaurar-*"))
            {
                BorrarCarpeta(carpeta);
            }
        }
        /* Carpeta inalcanzable al barrer: las que monten luego usan rutas únicas y la sobra se
           limpia en el próximo uso. */
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Failures are ignored; a leftover work folder is swept on the next restore.
    /// </summary>
    private static void BorrarCarpeta(string carpeta)
    {
        try
        {
            if (Directory.Exists(carpeta))
            {
                Directory.Delete(carpeta, recursive: true);
            }
        }
        /* Sacar archivos exige permiso y un FS vivo: un fallo acá no debe tapar el resultado de
           la restauración. */
        catch (Exception)
        {
        }
    }
}
