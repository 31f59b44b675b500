namespace Evdero.Facturacion.Application.Puertos;

/// <summary>El logo de la sucursal que emite, para la representación gráfica del comprobante.</summary>
public interface ILogoSucursal
{
    Task<byte[]?> ObtenerAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct);
}
