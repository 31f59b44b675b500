namespace Evdero.PuntoDeVenta.Domain;

/// <summary>Encabezado del ticket: los datos del emisor.</summary>
public sealed record DatosEmisorTicket(string Nombre, string Cedula, string? Direccion, string? Telefono);
