namespace Evdero.Facturacion.Domain;

/// <summary>
/// Algoritmo de digestión de la firma XAdES: SHA‑256 o SHA‑512.
/// Se guarda el valor numérico, así que no reordenar los valores.
/// </summary>
public enum AlgoritmoDigestFirma
{
    /// <summary>
    /// The stored number identifies the algorithm, so Sha256 must stay 1 and Sha512 must stay 2.
    /// </summary>
    Sha256 = 1,
    Sha512 = 2,
}
