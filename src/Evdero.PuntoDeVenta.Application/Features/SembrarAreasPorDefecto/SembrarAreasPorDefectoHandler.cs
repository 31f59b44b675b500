/*
 * Seeds a branch with three default areas, Salón, Terraza and Barra, plus their tables, but only
 * when the branch has no areas yet; success is returned either way. Handle checks for existing
 * areas, then calls CrearAreaConMesasAsync once per area. That method creates the area, creates
 * each table inside it at a fixed position, records that position as the default layout, and
 * saves.
 */
using Evdero.PuntoDeVenta.Domain;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Features.SembrarAreasPorDefecto;

public sealed class SembrarAreasPorDefectoHandler(ISalonRepository salon)
{
    public async Task<Result> Handle(SembrarAreasPorDefectoCommand comando, CancellationToken ct)
    {
        // Idempotente: si la sucursal ya tiene áreas, no siembra de nuevo.
        var existentes = await salon.ListarAreasAsync(comando.TenantId, comando.SucursalId, ct);
        // One existing area of any kind is enough to skip seeding; tables are not checked.
        if (existentes.Count > 0)
            return Result.Exitoso();

        // The tuples are name, capacity, X and Y, and the integer is the area's order (1, 2, 3).
        await CrearAreaConMesasAsync(comando.TenantId, comando.SucursalId, "Salón", 1,
            [("Mesa 1", 2, 140, 100), ("Mesa 2", 4, 300, 100), ("Mesa 3", 4, 460, 100),
            ("Mesa 4", 6, 140, 240), ("Mesa 5", 2, 300, 240), ("Mesa 6", 4, 460, 240)], ct);

        await CrearAreaConMesasAsync(comando.TenantId, comando.SucursalId, "Terraza", 2,
            [("Terraza 1", 4, 140, 100), ("Terraza 2", 4, 300, 100), ("Terraza 3", 2, 460, 100)], ct);

        await CrearAreaConMesasAsync(comando.TenantId, comando.SucursalId, "Barra", 3,
            [("Barra 1", 1, 140, 100), ("Barra 2", 1, 300, 100), ("Barra 3", 1, 460, 100), ("Barra 4", 1, 620, 100)], ct);

        return Result.Exitoso();
    }

    private async Task CrearAreaConMesasAsync(
        ByteAether.Ulid.Ulid tenantId, ByteAether.Ulid.Ulid sucursalId,
        string nombreArea, int orden,
        (string Nombre, int Capacidad, double X, double Y)[] mesas,
        CancellationToken ct)
    {
        var area = AreaServicio.Crear(tenantId, sucursalId, nombreArea, orden, null).Valor;
        await salon.AgregarAreaAsync(area, ct);

        foreach (var m in mesas)
        {
            // Each table is tied to the new area through area.Id.
            var mesa = Mesa.Crear(tenantId, sucursalId, area.Id, m.Nombre, m.Capacidad).Valor;
            // Moving first means the default layout captures these coordinates.
            mesa.MoverA(m.X, m.Y);
            // Distribución por defecto = layout recién sembrado.
            mesa.FijarDistribucionPredeterminada();
            await salon.AgregarMesaAsync(mesa, ct);
        }

        // There is one save per area, after the area and all its tables are added.
        await salon.GuardarCambiosAsync(ct);
    }
}
