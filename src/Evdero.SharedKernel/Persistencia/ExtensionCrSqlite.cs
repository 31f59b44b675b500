using Microsoft.Data.Sqlite;

namespace Evdero.SharedKernel.Persistencia;

/// <summary>
/// Helpers sobre una conexion SQLite que usa CR-SQLite: carga del binario nativo de la extension, marcado de
/// tablas como CRR, cierre seguro y extraccion/aplicacion de cambios de <c>crsql_changes</c>.
/// </summary>
public static class ExtensionCrSqlite
{
    /// <summary>
    /// Habilita la carga de extensiones en la conexion y carga el binario nativo de CR-SQLite desde el directorio
    /// de la aplicacion (sin extension, SQLite le agrega la del SO).
    /// No es idempotente: intentar cargar dos veces la misma extension sobre la misma conexion falla, por eso el
    /// consumidor solo deberia llamarla al abrir la conexion.
    /// </summary>
    public static void CargarEn(SqliteConnection conexion)
    {
        // El binario se busca junto al ensamblado.
        string rutaBinario = Path.Combine(AppContext.BaseDirectory, "crsqlite");
        // Extension loading must be enabled first, or LoadExtension is refused.
        conexion.EnableExtensions(enable: true);
        conexion.LoadExtension(rutaBinario);
    }

    /// <summary>
    /// Indica si la conexion ya tiene cargada CR-SQLite, probando una funcion de la propia extension
    /// (<c>crsql_site_id()</c>). Sirve para que el consumidor evite intentar cargarla dos veces.
    /// </summary>
    public static bool YaCargadaEn(SqliteConnection conexion)
    {
        // Any SqliteException counts as "not loaded", not only a missing function. Other exception
        // types propagate.
        try
        {
            using SqliteCommand comando = conexion.CreateCommand();
            comando.CommandText = "SELECT crsql_site_id();";
            comando.ExecuteScalar();
            return true;
        }
        catch (SqliteException)
        {
            return false;
        }
    }

    /// <summary>
    /// Marca <paramref name="nombreTabla"/> como CRR (Causal Replicated Relation) llamando a <c>crsql_as_crr</c>.
    /// </summary>
    public static void MarcarComoCrr(SqliteConnection conexion, string nombreTabla)
    {
        using SqliteCommand comando = conexion.CreateCommand();
        comando.CommandText = "SELECT crsql_as_crr($tabla);";
        // A null table name is sent as an empty string, not as SQL NULL.
        comando.Parameters.AddWithValue("$tabla", nombreTabla ?? string.Empty);
        comando.ExecuteNonQuery();
    }

    /// <summary>
    /// Cierra la base de datos de forma segura para CR-SQLite: llama a <c>crsql_finalize()</c>. Debe invocarse
    /// justo antes de cerrar la conexion.
    /// </summary>
    public static void Finalizar(SqliteConnection conexion)
    {
        using SqliteCommand comando = conexion.CreateCommand();
        comando.CommandText = "SELECT crsql_finalize();";
        comando.ExecuteNonQuery();
    }

    /// <summary>
    /// Extrae de la tabla virtual <c>crsql_changes</c> todas las filas producidas en <c>db_version</c> posterior
    /// a <paramref name="dbVersionDesde"/> y cuyo <c>site_id</c> es el propio de esta base (solo cambios locales,
    /// nunca los que vinieron de otra replica). Es el lado "servir" de una sincronizacion.
    /// </summary>
    public static List<CambioReplicado> ExtraerCambios(SqliteConnection conexion, long dbVersionDesde = 0)
    {
        List<CambioReplicado> cambios = [];

        using SqliteCommand comando = conexion.CreateCommand();
        // Filtering by our own site_id keeps changes received from other replicas from being
        // served back. The comparison is strictly greater, so the caller passes the last
        // db_version already served, and the default 0 returns every local change.
        comando.CommandText = "SELECT \"table\", \"pk\", \"cid\", \"val\", \"col_version\", \"db_version\", \"site_id\", \"cl\", \"seq\" FROM crsql_changes WHERE \"db_version\" > $desde AND \"site_id\" = crsql_site_id();";
        SqliteParameter parametroDesde = comando.CreateParameter();
        parametroDesde.ParameterName = "$desde";
        parametroDesde.Value = dbVersionDesde;
        comando.Parameters.Add(parametroDesde);

        using SqliteDataReader lector = comando.ExecuteReader();
        while (lector.Read())
        {
            // The value is read once as object, and its SQLite storage type decides which single
            // Val* field is set: TEXT gives string, INTEGER long, REAL double, BLOB byte[]. SQL
            // NULL leaves all four null.
            object val = lector.IsDBNull(3) ? null : lector.GetValue(3);
            // pk and site_id are blobs and go out as Base64. A non-blob value in either column
            // makes the byte[] cast throw.
            cambios.Add(new CambioReplicado(
                Tabla: lector.GetString(0),
                PkBase64: Convert.ToBase64String((byte[])lector.GetValue(1)),
                Cid: lector.GetString(2),
                ValTexto: val as string,
                ValEntero: val as long? ,
                ValReal: val as double? ,
                ValBlobBase64: val is byte[] vBlob ? Convert.ToBase64String(vBlob) : null,
                ColVersion: lector.GetInt64(4),
                DbVersion: lector.GetInt64(5),
                SiteIdBase64: Convert.ToBase64String((byte[])lector.GetValue(6)),
                Cl: lector.GetInt64(7),
                Seq: lector.GetInt64(8)));
        }

        return cambios;
    }

    /// <summary>
    /// Aplica un lote de cambios extraidos de <c>crsql_changes</c> (usualmente de otra replica) sobre esta base.
    /// Inserta en una transaccion SQLite y devuelve la cantidad aplicada junto con la excepcion del primer cambio
    /// que fallo; los cambios aplicados antes del fallo se confirman igual.
    /// </summary>
    public static ResultadoAplicacion AplicarCambios(SqliteConnection conexion, IEnumerable<CambioReplicado> cambios)
    {
        // The input is materialized once so Count is reliable and the source is enumerated only
        // once.
        List<CambioReplicado> lote = cambios.ToList();
        if (lote.Count == 0)
        {
            return new ResultadoAplicacion(0, null); // nada pendiente: no se abre transaccion
        }

        int aplicados = 0;
        Exception fallo = null;

        using (SqliteTransaction transaccion = conexion.BeginTransaction())
        {
            foreach (CambioReplicado cambio in lote)
            {
                // Only SQLite, format and argument errors end the batch with a result. Any other
                // exception leaves the using block without Commit, and disposing the transaction
                // rolls back the whole batch.
                try
                {
                    using SqliteCommand comando = conexion.CreateCommand();
                    // Microsoft.Data.Sqlite requires the command to be bound to the connection's
                    // open transaction. Without this, ExecuteNonQuery throws.
                    comando.Transaction = transaccion;
                    comando.CommandText = "INSERT INTO crsql_changes (\"table\", \"pk\", \"cid\", \"val\", \"col_version\", \"db_version\", \"site_id\", \"cl\", \"seq\") VALUES (@tabla, @pk, @cid, @val, @colVersion, @dbVersion, @siteId, @cl, @seq);";

                    SqliteParameter parametroTabla = comando.CreateParameter();
                    parametroTabla.ParameterName = "@tabla";
                    comando.Parameters.Add(parametroTabla);

                    SqliteParameter parametroPk = comando.CreateParameter();
                    parametroPk.ParameterName = "@pk";
                    comando.Parameters.Add(parametroPk);

                    SqliteParameter parametroCid = comando.CreateParameter();
                    parametroCid.ParameterName = "@cid";
                    comando.Parameters.Add(parametroCid);

                    SqliteParameter parametroVal = comando.CreateParameter();
                    parametroVal.ParameterName = "@val";
                    comando.Parameters.Add(parametroVal);

                    SqliteParameter parametroColVersion = comando.CreateParameter();
                    parametroColVersion.ParameterName = "@colVersion";
                    comando.Parameters.Add(parametroColVersion);

                    SqliteParameter parametroDbVersion = comando.CreateParameter();
                    parametroDbVersion.ParameterName = "@dbVersion";
                    comando.Parameters.Add(parametroDbVersion);

                    SqliteParameter parametroSiteId = comando.CreateParameter();
                    parametroSiteId.ParameterName = "@siteId";
                    comando.Parameters.Add(parametroSiteId);

                    SqliteParameter parametroCl = comando.CreateParameter();
                    parametroCl.ParameterName = "@cl";
                    comando.Parameters.Add(parametroCl);

                    SqliteParameter parametroSeq = comando.CreateParameter();
                    parametroSeq.ParameterName = "@seq";
                    comando.Parameters.Add(parametroSeq);

                    // Valor que puede ser del tipo real SQLite (string, long, double, byte[]) o null (el SQL NULL
                    // del cambio). Se toma el primero no nulo en el orden texto > entero > real > blob.
                    object ValorAValor(CambioReplicado cambio_)
                    {
                        object valor = cambio_.ValTexto;
                        if (valor is null)
                        {
                            valor = cambio_.ValEntero;
                        }
                        if (valor is null)
                        {
                            valor = cambio_.ValReal;
                        }
                        if (valor is null)
                        {
                            string blob = cambio_.ValBlobBase64;
                            valor = blob is not null ? Convert.FromBase64String(blob) : null;
                        }
                        // With all four fields null the result is DBNull.Value, so a NULL cell
                        // replicates as NULL. Microsoft.Data.Sqlite rejects a parameter whose
                        // Value is left null.
                        return valor ?? DBNull.Value;
                    }

                    parametroTabla.Value = cambio.Tabla;
                    // Malformed Base64 throws FormatException, which is caught below and stops the
                    // batch.
                    parametroPk.Value = Convert.FromBase64String(cambio.PkBase64);
                    parametroCid.Value = cambio.Cid;
                    parametroVal.Value = ValorAValor(cambio);
                    parametroColVersion.Value = cambio.ColVersion;
                    parametroDbVersion.Value = cambio.DbVersion;
                    parametroSiteId.Value = Convert.FromBase64String(cambio.SiteIdBase64);
                    parametroCl.Value = cambio.Cl;
                    parametroSeq.Value = cambio.Seq;

                    comando.ExecuteNonQuery();
                    // The counter advances only after the insert succeeds, so it equals the number
                    // of committed changes.
                    aplicados++;
                }
                catch (Exception excepcionCambio) when (excepcionCambio is SqliteException || excepcionCambio is FormatException || excepcionCambio is ArgumentException)
                {
                    fallo = excepcionCambio; // se deja de aplicar el resto del lote
                    break;
                }
            }

            // Commit runs even after a failure, keeping every change applied before it. For
            // example, with 5 changes where the third fails, 2 are committed and the result is (2,
            // exception).
            transaccion.Commit();
        }

        return new ResultadoAplicacion(aplicados, fallo);
    }
}
