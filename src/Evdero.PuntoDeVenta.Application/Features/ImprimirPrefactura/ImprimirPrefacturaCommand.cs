namespace Evdero.PuntoDeVenta.Application.Features.ImprimirPrefactura;

/// <summary>Imprime la prefactura de una cuenta en la impresora de la terminal.</summary>
public sealed record ImprimirPrefacturaCommand(Ulid CuentaId, Ulid TerminalId);
