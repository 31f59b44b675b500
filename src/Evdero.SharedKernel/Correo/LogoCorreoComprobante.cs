namespace Evdero.SharedKernel.Correo;

/// <summary>
/// Logo del negocio que se incruste en el correo del comprobante. Se embebe como adjunto inline (<c>cid:</c>) en
/// lugar de ir referenciado por URL: descargar una imagen remota tiene un costo en datos fijo que hoy nos
/// importa, y mantiene al correo autocontenido. Vive en el SharedKernel para que el emisor -que arma el correo- y
/// el que lo envia -PosWeb en desarrollo, EvderoCloud en la nube- compartan el mismo identificador.
/// </summary>
public static class LogoCorreoComprobante
{
    // Identificador del adjunto inline. Un mensaje solo tiene un logo, asi que un valor fijo basta.
    public const string ContentId = "logo-negocio";

    // Referencia estable para usar desde el HTML del cuerpo.
    public const string ReferenciaHtml = "cid:" + ContentId;

    // Tope de seguridad: un logo mas grande se descarta.
    public const int MaximoBytes = 200 * 1024;

    /// <summary>
    /// Deduce el tipo a partir de la firma (los "numeros magicos") de la imagen. null si no es una imagen
    /// reconocible o no hay nada que mostrar.
    /// </summary>
    public static string TipoMime(byte[] logo)
    {
        // Null, empty and oversized input all return null, so callers cannot tell a missing logo
        // from a rejected one. The limit is 200 * 1024 = 204800 bytes.
        if (logo is null || logo.Length == 0 || logo.Length > MaximoBytes)
        {
            return null;
        }

        // The signatures are checked in this fixed order and compared only as prefixes. Empieza
        // returns false for arrays shorter than the signature.
        if (Empieza(logo, [0x89, 0x50, 0x4E, 0x47]))
        {
            return "image/png";
        }

        if (Empieza(logo, [0xFF, 0xD8, 0xFF]))
        {
            return "image/jpeg";
        }

        if (Empieza(logo, [0x47, 0x49, 0x46, 0x38]))
        {
            return "image/gif";
        }

        if (Empieza(logo, [0x42, 0x4D]))
        {
            return "image/bmp";
        }

        // WebP: "RIFF" seguido de 4 bytes de tamanio y "WEBP".
        if (Empieza(logo, [0x52, 0x49, 0x46, 0x46]) && logo.Length >= 12
            && logo[8] == 0x57 && logo[9] == 0x45 && logo[10] == 0x42 && logo[11] == 0x50)
        {
            // This is reached only after the length check, which makes reading bytes 8 to 11 in
            // bounds.
            return "image/webp";
        }

        return null;
    }

    /// <summary>
    /// Nombre del archivo adjunto, con extension acorde al tipo. Algunos clientes de correo usan la extension
    /// para decidir como muestran el adjunto, y uno solo degrada a "logo" si el tipo se desconoce.
    /// </summary>
    public static string NombreArchivo(string tipoMime)
    {
        // The keys match the strings TipoMime returns exactly. Anything else, including null, gets
        // a name with no extension.
        return tipoMime switch
        {
            "image/png" => "logo.png",
            "image/jpeg" => "logo.jpg",
            "image/gif" => "logo.gif",
            "image/bmp" => "logo.bmp",
            "image/webp" => "logo.webp",
            _ => "logo",
        };
    }

    private static bool Empieza(byte[] datos, ReadOnlySpan<byte> firma)
    {
        // The length check comes first because AsSpan would throw on data shorter than the
        // signature.
        return datos.Length >= firma.Length && datos.AsSpan(0, firma.Length).SequenceEqual(firma);
    }
}
