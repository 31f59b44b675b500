namespace Evdero.Caja.Application.Features.ListarSinpesEntrantes;

/// <summary>Los SINPE entrantes más recientes de la sucursal.</summary>
public sealed record ListarSinpesEntrantesQuery(int Limite = 50);
