/*
 * Hashes and verifies PINs with Argon2id into a self-describing string holding the cost
 * parameters, a random 16-byte salt and a 32-byte digest. Hashear always uses the current
 * constants. Verificar reads the parameters back from the stored string, recomputes with them and
 * compares the result in fixed time. Both paths go through Derivar, and a missing parameter or bad
 * Base64 makes Verificar return false.
 */
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Konscious.Security.Cryptography;
using Evdero.Administracion.Application.Puertos;

namespace Evdero.Administracion.Infrastructure.Seguridad;

/// <summary>
/// Implementacion de <see cref="IHasherPin"/> con Argon2id. El hash guardado tiene el formato
/// "$argon2id$v=19$m=&lt;KiB&gt;,t=&lt;iteraciones&gt;,p=&lt;paralelismo&gt;$&lt;sal en Base64&gt;$&lt;hash en Base64&gt;",
/// con memoria, tiempo y paralelismo configurados centralmente.
/// </summary>
public sealed class HasherPinArgon2id : IHasherPin
{
    // Parámetros centrales. Al cambiarlos, los hashes viejos siguen verificando porque
    // cada PIN guarda sus propios parámetros en el hash.
    private const int MemoriaKib = 19_456; // 19,456 KiB ≈ 19 MiB
    private const int Iteraciones = 2; // t
    private const int Paralelismo = 1; // p

    private const int LargoSalBytes = 16;
    private const int LargoHashBytes = 32;

    /// <inheritdoc />
    public string Hashear(string pin)
    {
        ArgumentException.ThrowIfNullOrEmpty(pin);

        // A fresh salt on each call makes two hashes of the same PIN differ, so stored values must
        // be checked with Verificar, not by string equality.
        var sal = RandomNumberGenerator.GetBytes(LargoSalBytes);
        var hash = Derivar(pin, sal, MemoriaKib, Iteraciones, Paralelismo, LargoHashBytes);

        return string.Create(CultureInfo.InvariantCulture,
            $"$argon2id$v=19$m={MemoriaKib},t={Iteraciones},p={Paralelismo}$"
             + $"{ABase64(sal)}${ABase64(hash)}");
    }

    /// <inheritdoc />
    public bool Verificar(string pin, string hashAlmacenado)
    {
        if (string.IsNullOrEmpty(pin) || string.IsNullOrEmpty(hashAlmacenado))
            return false;

        // RemoveEmptyEntries drops the empty piece before the leading '$', leaving five parts:
        // "argon2id", the version, the m,t,p list, the salt and the hash.
        var partes = hashAlmacenado.Split('$', StringSplitOptions.RemoveEmptyEntries);
        if (partes.Length != 5 || partes[0] != "argon2id")
            return false;

        try
        {
            // Parameter order does not matter because LeerParametro searches by key prefix.
            var parametros = partes[2].Split(',');
            var memoria = LeerParametro(parametros, "m");
            var iteraciones = LeerParametro(parametros, "t");
            var paralelismo = LeerParametro(parametros, "p");
            var sal = DesdeBase64(partes[3]);
            var hashEsperado = DesdeBase64(partes[4]);

            // The output length comes from the stored hash, so digests of another length still
            // verify.
            var calculado = Derivar(pin, sal, memoria, iteraciones, paralelismo, hashEsperado.Length);
            return CryptographicOperations.FixedTimeEquals(calculado, hashEsperado);
        }
        catch (FormatException)
        {
            return false; // Un hash mal formado nunca verifica, en lugar de tirar al llamador
        }
    }

    private static byte[] Derivar(
        string pin, byte[] sal, int memoriaKib, int iteraciones, int paralelismo, int largoHash)
    {
        using var motor = new Argon2id(Encoding.UTF8.GetBytes(pin))
        {
            Salt = sal,
            MemorySize = memoriaKib,
            Iterations = iteraciones,
            DegreeOfParallelism = paralelismo
        };
        return motor.GetBytes(largoHash);
    }

    private static int LeerParametro(string[] parametros, string clave)
    {
        foreach (var p in parametros)
        {
            if (p.StartsWith(clave + "=", StringComparison.Ordinal))
                return int.Parse(p.AsSpan(clave.Length + 1), CultureInfo.InvariantCulture);
        }

        throw new FormatException($"Falta el parámetro '{clave}' en el hash almacenado.");
    }

    /// <summary>
    /// Padding is stripped: a 16-byte salt encodes to 24 characters ending in "==" and is stored as
    /// 22.
    /// </summary>
    private static string ABase64(byte[] datos) => Convert.ToBase64String(datos).TrimEnd('=');

    /// <summary>
    /// Restores the padding: 22 characters get (4 - 2) % 4 = 2 '=' back, giving 24, while a length
    /// already divisible by 4 gets none.
    /// </summary>
    private static byte[] DesdeBase64(string texto)
        => Convert.FromBase64String(texto.PadRight(texto.Length + (4 - texto.Length % 4) % 4, '='));
}
