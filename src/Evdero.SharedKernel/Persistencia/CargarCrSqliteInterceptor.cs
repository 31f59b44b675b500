using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace Evdero.SharedKernel.Persistencia;

/// <summary>
/// Interceptor de EF Core que carga CR-SQLite automaticamente al abrir cada conexion SQLite, si la conexion
/// todavia no la tiene cargada, sin que el codigo tenga que llamar a <see cref="ExtensionCrSqlite.CargarEn"/>
/// manualmente.
/// </summary>
public sealed class CargarCrSqliteInterceptor : DbConnectionInterceptor
{
    public override void ConnectionOpened(System.Data.Common.DbConnection connection, ConnectionEndEventData eventData)
    {
        // The cast assumes the context uses Microsoft.Data.Sqlite. A connection from another
        // provider throws InvalidCastException here.
        CargarSiHaceFalta((SqliteConnection)connection);
    }

    public override Task ConnectionOpenedAsync(System.Data.Common.DbConnection connection, ConnectionEndEventData eventData, CancellationToken cancellationToken = default)
    {
        // The load runs synchronously and the token is never observed.
        CargarSiHaceFalta((SqliteConnection)connection);
        return Task.CompletedTask;
    }

    private static void CargarSiHaceFalta(SqliteConnection conexion)
    {
        // The probe is needed because CargarEn fails when repeated, and a reopened connection may
        // already have the extension.
        if (!ExtensionCrSqlite.YaCargadaEn(conexion))
        {
            ExtensionCrSqlite.CargarEn(conexion);
        }
    }
}
