/*
 * Tests two storage pieces on real SQLite files in new temporary folders: cr-sqlite change
 * replication between two databases, and packing and restoring a backup of the database together
 * with its image folder. AbrirBase loads the extension, creates Mesas if needed and marks it as
 * replicated on each open, so a new file, a reopened one and a restored one all present the same
 * schema.
 */
using Evdero.SharedKernel.Persistencia;
using Evdero.SharedKernel.Respaldo;
using Microsoft.Data.Sqlite;

namespace Evdero.Tests;

public sealed class CrSqliteYRespaldoTests
{
    private static SqliteConnection AbrirBase(string ruta)
    {
        // With pooling off, disposing the connection closes the file; the restore test needs this
        // before the database file is replaced.
        var conexion = new SqliteConnection($"Data Source={ruta};Pooling=False");
        conexion.Open();
        ExtensionCrSqlite.CargarEn(conexion);
        Ejecutar(conexion, "CREATE TABLE IF NOT EXISTS Mesas (Id BLOB PRIMARY KEY, Nombre TEXT NOT NULL DEFAULT '', Capacidad INTEGER NOT NULL DEFAULT 0);");
        ExtensionCrSqlite.MarcarComoCrr(conexion, "Mesas");
        return conexion;
    }

    private static object? Ejecutar(SqliteConnection conexion, string sql)
    {
        using var comando = conexion.CreateCommand();
        comando.CommandText = sql;
        // Returns the first column of the first row, or null when the statement yields no rows.
        return comando.ExecuteScalar();
    }

    private static string Carpeta() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), $"evdero-crsql-{Guid.NewGuid():N}")).FullName;

    [Fact]
    public void Un_cambio_extraido_de_una_base_y_aplicado_en_otra_aparece_alli_sin_volver_a_ser_local()
    {
        var carpeta = Carpeta();
        using var origen = AbrirBase(Path.Combine(carpeta, "a.db"));
        using var destino = AbrirBase(Path.Combine(carpeta, "b.db"));

        // One insert and one update of the same row; the test expects two changes with increasing
        // DbVersion.
        Ejecutar(origen, "INSERT INTO Mesas VALUES (x'0102', 'Terraza 1', 4); UPDATE Mesas SET Capacidad = 6;");
        var cambios = ExtensionCrSqlite.ExtraerCambios(origen);
        Assert.Equal(2, cambios.Count);
        Assert.True(cambios[1].DbVersion > cambios[0].DbVersion);
        // Extracting after the last DbVersion returns nothing, so that value serves as a resume
        // point.
        Assert.Empty(ExtensionCrSqlite.ExtraerCambios(origen, cambios[1].DbVersion));

        var resultado = ExtensionCrSqlite.AplicarCambios(destino, cambios);

        Assert.Equal((2, null), (resultado.Aplicados, resultado.Fallo));
        Assert.Equal("Terraza 1|6", Ejecutar(destino, "SELECT Nombre || '|' || Capacidad FROM Mesas WHERE Id = x'0102';"));
        // Changes received from another database are not reported again as the destination's own.
        Assert.Empty(ExtensionCrSqlite.ExtraerCambios(destino));

        // An unknown column makes that change fail. The change applied before it still counts, and
        // the error is returned in Fallo rather than thrown.
        var invalido = cambios[0] with { Cid = "NoExiste" };
        var conFallo = ExtensionCrSqlite.AplicarCambios(destino, [cambios[1], invalido]);
        Assert.Equal(1, conFallo.Aplicados);
        Assert.IsType<SqliteException>(conFallo.Fallo);
    }

    [Fact]
    public void Un_respaldo_se_empaqueta_y_se_restaura_con_su_contenido_y_un_site_id_nuevo()
    {
        var carpeta = Carpeta();
        var datos = Directory.CreateDirectory(Path.Combine(carpeta, "datos")).FullName;
        var rutaBase = Path.Combine(datos, "evdero.db");
        byte[] siteIdOriginal;
        using (var conexion = AbrirBase(rutaBase))
        {
            Ejecutar(conexion, "INSERT INTO Mesas VALUES (x'01', 'Barra', 2);");
            siteIdOriginal = (byte[])Ejecutar(conexion, "SELECT crsql_site_id();")!;
        }
        Directory.CreateDirectory(Path.Combine(datos, "imagenes"));
        File.WriteAllText(Path.Combine(datos, "imagenes", "logo.png"), "logo");

        // The backup covers the database file and the image folder, is written to its own folder
        // and records the current replicated schema version.
        var solicitud = new SolicitudRespaldo(rutaBase, Path.Combine(datos, "imagenes"), Path.Combine(carpeta, "respaldos"),
            "T1", null, "TERM", DateTimeOffset.UtcNow, EsquemaReplicado.Version);
        var paquete = EmpaquetadorRespaldo.Empaquetar(solicitud);
        Assert.True(paquete.EsExitoso, paquete.Error?.Mensaje);

        // This row is added after packaging, so the restore must remove it.
        using (var conexion = AbrirBase(rutaBase))
            Ejecutar(conexion, "INSERT INTO Mesas VALUES (x'02', 'Despues', 2);");

        var restaurado = RestauradorRespaldo.Restaurar(paquete.Valor!, datos, EsquemaReplicado.Version);
        Assert.True(restaurado.EsExitoso, restaurado.Error?.Mensaje);

        using (var conexion = AbrirBase(rutaBase))
        {
            // Only the packaged row remains, and the restored database gets a site id different
            // from the original.
            Assert.Equal(1L, Ejecutar(conexion, "SELECT count(*) FROM Mesas;"));
            Assert.NotEqual(siteIdOriginal, (byte[])Ejecutar(conexion, "SELECT crsql_site_id();")!);
        }
        Assert.Equal("logo", File.ReadAllText(Path.Combine(datos, "imagenes", "logo.png")));

        // Restoring with a current version one lower than the package's makes the package newer
        // than the program, so the restore is refused.
        var masNuevo = RestauradorRespaldo.Restaurar(paquete.Valor!, datos, EsquemaReplicado.Version - 1);
        Assert.Equal("RESTAURAR.ESQUEMA_MAS_NUEVO", masNuevo.Error?.Codigo);
    }
}
