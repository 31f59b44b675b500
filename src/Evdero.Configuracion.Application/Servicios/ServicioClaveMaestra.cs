using System.Security.Cryptography;
using Evdero.Configuracion.Application.Puertos;
using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Domain.Repositorios;

namespace Evdero.Configuracion.Application.Servicios;

/// <summary>
/// La clave de datos (DEK) de cada tenant: se crea al primer uso, se guarda envuelta por la clave maestra y se
/// entrega en claro en un arreglo nuevo que quien la pide limpia al terminar.
/// </summary>
public sealed class ServicioClaveMaestra
{
    private const int LongitudDek = 32;

    private readonly ILlaveMaestraTenantRepository _llaves;
    private readonly IProtectorClaveMaestra _protector;
    private readonly TimeProvider _reloj;

    public ServicioClaveMaestra(ILlaveMaestraTenantRepository llaves, IProtectorClaveMaestra protector, TimeProvider reloj)
    {
        _llaves = llaves;
        _protector = protector;
        _reloj = reloj;
    }

    /// <summary>
    /// When two callers race to create the key, both end up with the stored one: the winner returns
    /// its own, the loser unwraps the saved one.
    /// </summary>
    public async Task<byte[]> ObtenerODekAsync(Ulid tenantId, CancellationToken ct)
    {
        var llave = await _llaves.ObtenerAsync(tenantId, ct);
        if (llave is null)
        {
            // 32 bytes from the system CSPRNG. The clear copy is handed back only if this row is
            // the one saved.
            var dek = RandomNumberGenerator.GetBytes(LongitudDek);
            await _llaves.AgregarAsync(LlaveMaestraTenant.Crear(tenantId, _protector.Proteger(dek), _reloj.GetUtcNow()), ct);
            if (await _llaves.GuardarCambiosAsync(ct))
                return dek;

            // Otra escritura creó la llave primero: vale la suya.
            CryptographicOperations.ZeroMemory(dek);
            llave = await _llaves.ObtenerAsync(tenantId, ct);
        }

        // Every call returns a new array from the unwrap, which the caller owns and must clear.
        return _protector.Desproteger(llave.ClaveEnvuelta);
    }
}
