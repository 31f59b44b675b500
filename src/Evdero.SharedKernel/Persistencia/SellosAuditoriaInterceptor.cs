using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace Evdero.SharedKernel.Persistencia;

/// <summary>
/// Interceptor de EF Core que estampa <see cref="IAuditable.CreadoEn"/> y <see cref="IAuditable.ActualizadoEn"/> al
/// guardar, recorriendo las entidades rastreadas por el contexto que implementen <see cref="IAuditable"/>. La fecha/hora
/// es la UTC actual que provee el reloj inyectado.
/// </summary>
public sealed class SellosAuditoriaInterceptor : SaveChangesInterceptor
{
    private readonly TimeProvider reloj;

    public SellosAuditoriaInterceptor(TimeProvider reloj)
    {
        this.reloj = reloj;
    }

    public override InterceptionResult<int> SavingChanges(
        DbContextEventData eventData,
        InterceptionResult<int> result)
    {
        EstamparSellos(eventData.Context);
        return result;
    }

    public override ValueTask<InterceptionResult<int>> SavingChangesAsync(
        DbContextEventData eventData,
        InterceptionResult<int> result,
        CancellationToken cancellationToken = default)
    {
        EstamparSellos(eventData.Context);
        // The work is synchronous, so the token is not observed.
        return ValueTask.FromResult(result);
    }

    private void EstamparSellos(DbContext? contexto)
    {
        if (contexto is null)
        {
            return;
        }

        // One timestamp is taken per save, so every entity in the same SaveChanges gets the same
        // value, and an added entity ends with CreadoEn equal to ActualizadoEn.
        DateTimeOffset ahora = reloj.GetUtcNow();
        // The stamps are set before EF builds its commands, so they are saved in the same call.
        foreach (EntityEntry<IAuditable> entrada in contexto.ChangeTracker.Entries<IAuditable>())
        {
            if (entrada.State == EntityState.Added)
            {
                entrada.Entity.CreadoEn = ahora;
            }

            // Deleted and Unchanged entries are left alone, and a modified entity keeps its
            // CreadoEn.
            if (entrada.State == EntityState.Modified || entrada.State == EntityState.Added)
            {
                entrada.Entity.ActualizadoEn = ahora;
            }
        }
    }
}
