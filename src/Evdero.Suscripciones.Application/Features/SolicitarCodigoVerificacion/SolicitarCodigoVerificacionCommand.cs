namespace Evdero.Suscripciones.Application.Features.SolicitarCodigoVerificacion;

/// <summary>Pide a la Cuenta Central que envie un codigo de verificacion a este correo.</summary>
public sealed record SolicitarCodigoVerificacionCommand(string Correo);
