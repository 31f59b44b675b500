using System.Runtime.Versioning;
using System.Security.Cryptography;
using Evdero.Configuracion.Application.Puertos;

namespace Evdero.Configuracion.Infrastructure.Seguridad;

/// <summary>
/// Protección de la clave maestra en Windows usando la API DPAPI (Data Protection API).
/// </summary>
/// <remarks>
/// La clave maestra se vincula a la máquina local (DataProtectionScope.LocalMachine).
/// Solo se puede desproteger en la misma máquina, protegiendo contra robo offboard.
/// </remarks>
[SupportedOSPlatform("windows")]
public sealed class ProtectorClaveMaestraWindows : IProtectorClaveMaestra
{
    /// <summary>
    /// LocalMachine scope lets any process on this machine unprotect the data, not only the user
    /// who protected it. No extra entropy is added.
    /// </summary>
    public byte[] Proteger(byte[] datos)
    {
        return ProtectedData.Protect(datos, optionalEntropy: null, DataProtectionScope.LocalMachine);
    }

    public byte[] Desproteger(byte[] datosProtegidos)
    {
        return ProtectedData.Unprotect(datosProtegidos, optionalEntropy: null, DataProtectionScope.LocalMachine);
    }
}
