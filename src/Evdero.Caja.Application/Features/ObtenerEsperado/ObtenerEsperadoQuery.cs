using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.ObtenerEsperado;

/// <summary>Efectivo esperado de un turno.</summary>
public sealed record ObtenerEsperadoQuery(Ulid TurnoCajaId);

/// <summary>Efectivo que debería haber en la caja, por moneda.</summary>
public sealed record EsperadoDto(Dinero EfectivoCrc, Dinero EfectivoUsd);
