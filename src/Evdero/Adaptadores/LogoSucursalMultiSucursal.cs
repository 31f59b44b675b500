using Evdero.Facturacion.Application.Puertos;
using Evdero.MultiSucursal.Domain.Repositorios;

namespace Evdero.Adaptadores;

/// <summary>El logo de la sucursal para Facturacion, leido de MultiSucursal.</summary>
public sealed class LogoSucursalMultiSucursal(ISucursalRepository sucursales) : ILogoSucursal
{
    public async Task<byte[]?> ObtenerAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct) =>
        (await sucursales.ObtenerPorIdAsync(tenantId, sucursalId, ct))?.Logo;
}
