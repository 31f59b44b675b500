namespace Evdero.Configuracion.Application.Features.EstablecerCredencial;

/// <summary>Guarda cifrado el valor en claro de una opción de tipo Secreto.</summary>
public sealed record EstablecerCredencialCommand(string Clave, string ValorEnClaro, Ulid? SucursalId);
