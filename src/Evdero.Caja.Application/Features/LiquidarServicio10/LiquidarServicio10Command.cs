using Evdero.Caja.Domain;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.LiquidarServicio10;

/// <summary>Liquida los pasivos pendientes del 10 % de una bolsa del turno.</summary>
public sealed record LiquidarServicio10Command(Ulid TurnoCajaId, BolsaServicio10 Bolsa);

/// <summary>Cuántos pasivos se liquidaron y por cuánto.</summary>
public sealed record ResumenLiquidacion(int Liquidados, Dinero Total);
