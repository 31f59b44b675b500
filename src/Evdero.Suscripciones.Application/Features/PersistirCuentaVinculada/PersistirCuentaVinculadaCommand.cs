using Evdero.Suscripciones.Application.Features.VerificarIdentidadInicial;

namespace Evdero.Suscripciones.Application.Features.PersistirCuentaVinculada;

/// <summary>Guarda en esta instalacion la cuenta que la Cuenta Central vinculo.</summary>
public sealed record PersistirCuentaVinculadaCommand(IdentidadInicialVerificada Identidad);
