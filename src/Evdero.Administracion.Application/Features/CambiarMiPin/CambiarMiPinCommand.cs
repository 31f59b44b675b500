namespace Evdero.Administracion.Application.Features.CambiarMiPin;

/// <summary>Cambio del PIN propio: el actual y el nuevo.</summary>
public sealed record CambiarMiPinCommand(string PinActual, string PinNuevo);
