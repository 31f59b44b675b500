namespace Evdero.Configuracion.Application.Puertos;

/// <summary>
/// Protege los bytes de la DEK de cada tenant para almacenarla cifrada. Operaciones puras sobre bytes.
/// </summary>
public interface IProtectorClaveMaestra
{
    /// <summary>Cifra una DEK en claro para almacenarla; el resultado es opaco.</summary>
    byte[] Proteger(byte[] datos);

    /// <summary>Descifra una DEK almacenada.</summary>
    byte[] Desproteger(byte[] datosProtegidos);
}
