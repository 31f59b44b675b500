namespace Evdero.Configuracion.Application.Features.QuitarSobrescrituraSucursal;

/// <summary>Quita el valor propio de una sucursal para que vuelva a regir el de la empresa.</summary>
public sealed record QuitarSobrescrituraSucursalCommand(string Clave, Ulid SucursalId);
