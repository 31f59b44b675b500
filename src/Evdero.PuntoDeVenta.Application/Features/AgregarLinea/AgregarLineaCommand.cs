namespace Evdero.PuntoDeVenta.Application.Features.AgregarLinea;

/// <summary>Agrega un producto del catálogo; con <see cref="PermitirApilar"/>, suma a una línea igual.</summary>
public sealed record AgregarLineaCommand(Ulid CuentaId, Ulid ProductoVentaId, decimal Cantidad, bool PermitirApilar = true);
