/*
 * Encrypts and decrypts the master key with AES under a per-machine key read from a local file,
 * which is created on first use. Proteger prepends a fresh 16-byte IV to the ciphertext and
 * Desproteger splits it back off, so both must run against the same key file.
 */
using System.Runtime.Versioning;
using System.Security.Cryptography;
using Evdero.Configuracion.Application.Puertos;

namespace Evdero.Configuracion.Infrastructure.Seguridad;

/// <summary>
/// Protección de la clave maestra fuera de Windows usando AES con una clave de máquina
/// guardada en un archivo local accesible solo por el usuario propietario.
/// </summary>
/// <remarks>
/// El resultado protegido es el IV seguido del texto cifrado.
/// </remarks>
[UnsupportedOSPlatform("windows")]
public sealed class ProtectorClaveMaestraLinux : IProtectorClaveMaestra
{
    private const int LongitudClaveMaquina = 32;
    private const int LongitudIv = 16;

    private readonly string _rutaClaveMaquina;

    public ProtectorClaveMaestraLinux(string? rutaClaveMaquina = null)
    {
        _rutaClaveMaquina = rutaClaveMaquina ?? "/var/lib/evdero/machine.key";
    }

    public byte[] Proteger(byte[] datos)
    {
        using var aes = Aes.Create();
        aes.Key = ObtenerOCrearClaveMaquina();
        // A new random IV on each call means protecting the same data twice gives different
        // outputs.
        aes.GenerateIV();

        using var cifrador = aes.CreateEncryptor();
        var cifrado = cifrador.TransformFinalBlock(datos, 0, datos.Length);
        return [.. aes.IV, .. cifrado];
    }

    public byte[] Desproteger(byte[] datosProtegidos)
    {
        using var aes = Aes.Create();
        aes.Key = ObtenerOCrearClaveMaquina();
        // The first 16 bytes are the IV written by Proteger; input shorter than that makes the
        // range throw.
        aes.IV = datosProtegidos[..LongitudIv];

        using var descifrador = aes.CreateDecryptor();
        // Decryption starts right after the IV and relies on the same Aes defaults, CBC with PKCS7
        // padding, that Proteger used.
        return descifrador.TransformFinalBlock(datosProtegidos, LongitudIv, datosProtegidos.Length - LongitudIv);
    }

    private byte[] ObtenerOCrearClaveMaquina()
    {
        if (File.Exists(_rutaClaveMaquina))
        {
            return File.ReadAllBytes(_rutaClaveMaquina);
        }

        var directorio = Path.GetDirectoryName(_rutaClaveMaquina);
        if (!string.IsNullOrEmpty(directorio))
        {
            Directory.CreateDirectory(directorio);
        }

        var clave = RandomNumberGenerator.GetBytes(LongitudClaveMaquina);
        // CreateNew fails if the file appeared in the meantime rather than overwriting an existing
        // key. UnixCreateMode limits the new file to owner read and write.
        var opciones = new FileStreamOptions
        {
            Mode = FileMode.CreateNew,
            Access = FileAccess.Write,
            Share = FileShare.None,
            UnixCreateMode = UnixFileMode.UserRead | UnixFileMode.UserWrite
        };

        using (var archivo = new FileStream(_rutaClaveMaquina, opciones))
        {
            archivo.Write(clave);
        }

        return clave;
    }
}
