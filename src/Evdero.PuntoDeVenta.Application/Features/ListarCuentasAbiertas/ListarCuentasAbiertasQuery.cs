namespace Evdero.PuntoDeVenta.Application.Features.ListarCuentasAbiertas;

/// <summary>
/// Solicita al handler la lista de cuentas abiertas de la sucursal
/// del operador en sesión.
/// </summary>
public sealed record ListarCuentasAbiertasQuery();
