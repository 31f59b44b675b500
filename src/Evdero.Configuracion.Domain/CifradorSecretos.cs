using System.Security.Cryptography;
using System.Text;

namespace Evdero.Configuracion.Domain;

/// <summary>
/// Cifrado de nivel de aplicación para los valores de opciones de tipo
/// <c>Secreto</c> con AES-GCM. Cada tenant tiene su propia clave de datos
/// (DEK), envuelta por la clave maestra del servidor; este servicio cifra
/// contra la DEK que el servicio de aplicación le entrega. Sobre generado:
/// <c>[version:1][nonce:12][cifrado][tag:16]</c> en Base64.
/// </summary>
public static class CifradorSecretos
{
    private const byte Version = 1;
    private const int LongitudNonce = 12;
    private const int LongitudTag = 16;
    private const int LongitudClave = 32;

    /// <summary>
    /// Longitud mínima de un sobre válido: versión + nonce + tag sin cifrado.
    /// </summary>
    public const int LongitudMinimaSobre = 1 + LongitudNonce + LongitudTag;

    public static string Cifrar(string textoEnClaro, byte[] dek)
    {
        ExigirLongitudClave(dek);
        // Each call draws a fresh random 12-byte nonce. AES-GCM loses its guarantees if a nonce
        // repeats under the same DEK, so the nonce must never be fixed or derived from the input.
        var nonce = RandomNumberGenerator.GetBytes(LongitudNonce);
        var enClaro = Encoding.UTF8.GetBytes(textoEnClaro);
        // GCM does not pad, so the ciphertext is as long as the UTF-8 bytes. An empty text gives
        // an envelope of exactly LongitudMinimaSobre (29) bytes.
        var cifrado = new byte[enClaro.Length];
        var tag = new byte[LongitudTag];

        using var aesGcm = new AesGcm(dek, LongitudTag);
        aesGcm.Encrypt(nonce, enClaro, cifrado, tag);

        // For example, 5 UTF-8 bytes give 1 + 12 + 5 + 16 = 34 bytes before Base64.
        var sobre = new byte[1 + LongitudNonce + cifrado.Length + LongitudTag];
        sobre[0] = Version;
        nonce.CopyTo(sobre, 1);
        cifrado.CopyTo(sobre, 1 + LongitudNonce);
        tag.CopyTo(sobre, 1 + LongitudNonce + cifrado.Length);

        return Convert.ToBase64String(sobre);
    }

    public static string Descifrar(string sobreBase64, byte[] dek)
    {
        ExigirLongitudClave(dek);
        // Input that is not valid Base64 throws FormatException here, not CryptographicException.
        var sobre = Convert.FromBase64String(sobreBase64);

        if (sobre.Length < LongitudMinimaSobre || sobre[0] != Version)
        {
            throw new CryptographicException("Sobre de cifrado con formato o versión no reconocida.");
        }

        var nonce = sobre.AsSpan(1, LongitudNonce);
        // Everything between the nonce and the tag is ciphertext, so a 34-byte envelope gives 34 -
        // 29 = 5.
        var longitudCifrado = sobre.Length - LongitudMinimaSobre;
        var cifrado = sobre.AsSpan(1 + LongitudNonce, longitudCifrado);
        var tag = sobre.AsSpan(1 + LongitudNonce + longitudCifrado, LongitudTag);
        var enClaro = new byte[longitudCifrado];

        using var aesGcm = new AesGcm(dek, LongitudTag);
        // If the tag does not verify, for example because of a different DEK or an altered
        // envelope, this throws and no text is returned.
        aesGcm.Decrypt(nonce, cifrado, tag, enClaro);

        return Encoding.UTF8.GetString(enClaro);
    }

    /// <summary>
    /// Indica si el valor almacenado tiene la forma de un sobre de cifrado
    /// válido (Base64 decodificable con versión reconocida), sin poder descifrarlo.
    /// </summary>
    public static bool EsSobreValido(string valor)
    {
        try
        {
            var sobre = Convert.FromBase64String(valor);
            // Only the length and the version byte are checked. A well-formed envelope made with
            // another DEK still passes.
            return sobre.Length >= LongitudMinimaSobre && sobre[0] == Version;
        }
        catch (FormatException)
        {
            return false;
        }
    }

    private static void ExigirLongitudClave(byte[] dek)
    {
        if (dek.Length != LongitudClave)
        {
            throw new ArgumentException(
                $"El DEK debe ser de {LongitudClave} bytes (AES-256).",
                nameof(dek));
        }
    }
}
