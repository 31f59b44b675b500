namespace Evdero.SharedKernel;

/// <summary>
/// Ubicacion de un contribuyente segun la division territorial de Hacienda: provincia, canton y distrito por codigo,
/// barrio y otras senas en texto.
/// </summary>
public sealed record UbicacionFiscal(int Provincia, int Canton, int Distrito, string? Barrio, string? OtrasSenas)
{
    // Para EF: donde un modulo no guarda todos los campos, materializa por propiedades.
    private UbicacionFiscal() : this(0, 0, 0, null, null) { }
}
