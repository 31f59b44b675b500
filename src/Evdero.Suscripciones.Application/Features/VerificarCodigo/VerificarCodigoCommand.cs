namespace Evdero.Suscripciones.Application.Features.VerificarCodigo;

/// <summary>Verifica el codigo recibido por correo; devuelve el ticket de la Cuenta Central.</summary>
public sealed record VerificarCodigoCommand(string Correo, string Codigo);
