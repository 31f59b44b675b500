using ByteAether.Ulid;

namespace Evdero.Suscripciones.Domain.Repositorios;

/// <summary>Puerto de persistencia del agregado <see cref="CuentaVinculada"/>.</summary>
public interface ICuentaVinculadaRepository
{
    /// <summary>Cuenta del Tenant, o <c>null</c> si aún no vinculó.</summary>
    Task<CuentaVinculada?> ObtenerPorTenantAsync(Ulid tenantId, CancellationToken ct);

    /// <summary>Añade la cuenta pendiente para su persistencia.</summary>
    Task AgregarAsync(CuentaVinculada cuenta, CancellationToken ct);

    /// <summary>Desvincula la cuenta.</summary>
    Task EliminarAsync(CuentaVinculada cuenta, CancellationToken ct);

    /// <summary>Confirma los cambios pendientes.</summary>
    Task GuardarCambiosAsync(CancellationToken ct);
}
