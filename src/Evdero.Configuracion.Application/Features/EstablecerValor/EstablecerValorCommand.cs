namespace Evdero.Configuracion.Application.Features.EstablecerValor;

/// <summary>Fija el valor serializado de una opción para la empresa, o para una sucursal si se indica.</summary>
public sealed record EstablecerValorCommand(string Clave, string ValorSerializado, Ulid? SucursalId);
