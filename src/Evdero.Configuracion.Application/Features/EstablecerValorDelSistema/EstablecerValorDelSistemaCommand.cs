namespace Evdero.Configuracion.Application.Features.EstablecerValorDelSistema;

/// <summary>Fija, en nombre del sistema, el valor de empresa de una opción de un tenant.</summary>
public sealed record EstablecerValorDelSistemaCommand(Ulid TenantId, string Clave, string ValorSerializado);
