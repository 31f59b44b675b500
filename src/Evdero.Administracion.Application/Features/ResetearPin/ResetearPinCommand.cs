namespace Evdero.Administracion.Application.Features.ResetearPin;

/// <summary>Cambio del PIN de un subordinado: su PIN actual y el nuevo.</summary>
public sealed record ResetearPinCommand(Ulid UsuarioId, string PinActual, string NuevoPin);
