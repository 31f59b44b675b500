// PROVISIONAL: la issue "PuntoDeVenta" reemplaza estas dos clases por sus adaptadores sobre las cuentas y pagos de
// PuntoDeVenta (y borra este archivo). Mientras PuntoDeVenta no forma parte del programa no hay cuentas ni pagos.
using Evdero.Caja.Application.Puertos;

namespace Evdero.Adaptadores;

/// <summary>Cuentas abiertas de la sucursal sin PuntoDeVenta en el programa: ninguna.</summary>
public sealed class CuentasAbiertasSinPuntoDeVenta : IProveedorCuentasAbiertas
{
    public Task<int> ContarCuentasAbiertasAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct) => Task.FromResult(0);
}

/// <summary>Pagos del turno sin PuntoDeVenta en el programa: ninguno.</summary>
public sealed class PagosTurnoSinPuntoDeVenta : IProveedorPagosTurno
{
    public Task<IReadOnlyList<PagoTurnoDto>> ObtenerPagosActivosDelTurnoAsync(Ulid tenantId, Ulid turnoCajaId, CancellationToken ct)
        => Task.FromResult<IReadOnlyList<PagoTurnoDto>>([]);
}
