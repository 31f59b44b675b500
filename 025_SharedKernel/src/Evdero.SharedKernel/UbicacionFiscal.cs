namespace Evdero.SharedKernel;

/// <summary>
/// Ubicacion de un contribuyente segun la division territorial de Hacienda: provincia, canton y distrito por codigo,
/// barrio y otras senas en texto.
/// </summary>
public sealed record UbicacionFiscal(int Provincia, int Canton, int Distrito, string? Barrio, string? OtrasSenas);
