using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.AbrirTurno;

/// <summary>Abre un turno en la caja con su fondo inicial en colones y en dólares.</summary>
public sealed record AbrirTurnoCommand(Ulid CajaId, Dinero FondoInicialCrc, Dinero FondoInicialUsd);
