/*
 * Resolves an encrypted configuration value for a tenant and returns it as plain text. The option
 * definition is checked first, then a branch-level value is preferred over the tenant-level one,
 * and the chosen value is decrypted with the tenant's key. Null is returned when the definition or
 * the value is absent.
 */
using System.Security.Cryptography;
using Evdero.Configuracion.Application.Servicios;
using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Domain.Repositorios;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Configuracion.Infrastructure.Lectura;

/// <summary>
/// Implementación de <see cref="IProveedorCredenciales"/> respaldada por los repositorios de configuración.
/// Cascada de 2 niveles: (Tenant, Sucursal) → (Tenant, null). Global no aplica a secretos.
/// Descifra con la DEK del tenant y limpia el buffer al terminar.
/// </summary>
public sealed class ProveedorCredenciales : IProveedorCredenciales
{
    private readonly IDefinicionOpcionRepository definiciones;
    private readonly IValorConfiguracionRepository valores;
    private readonly ServicioClaveMaestra claveMaestra;

    public ProveedorCredenciales(
        IDefinicionOpcionRepository definiciones,
        IValorConfiguracionRepository valores,
        ServicioClaveMaestra claveMaestra)
    {
        this.definiciones = definiciones;
        this.valores = valores;
        this.claveMaestra = claveMaestra;
    }

    public async Task<string?> ObtenerAsync(
        ContextoConfiguracion contexto,
        string clave,
        CancellationToken ct)
    {
        var definicion = await definiciones.ObtenerPorClaveAsync(clave, ct);
        // Missing, obsolete or non-secret definitions give null, just like an unset value, so
        // callers cannot tell these cases apart.
        if (definicion is null || definicion.EsObsoleta || definicion.TipoDato != TipoDatoOpcion.Secreto)
        {
            return null;
        }

        ValorConfiguracion? valor = null;

        // With no branch in the context, only the tenant-level lookup below runs.
        if (contexto.SucursalId.HasValue)
        {
            valor = await valores.ObtenerAsync(
                contexto.TenantId,
                definicion.Id,
                contexto.SucursalId.Value,
                ct);
        }

        // Runs only when the branch lookup found nothing or was skipped, so a branch value always
        // wins over the tenant value.
        valor ??= await valores.ObtenerAsync(contexto.TenantId, definicion.Id, null, ct);
        if (valor is null)
        {
            return null;
        }

        var dek = await claveMaestra.ObtenerODekAsync(contexto.TenantId, ct);
        try
        {
            return CifradorSecretos.Descifrar(valor.ValorSerializado, dek);
        }
        finally
        {
            // Wiping the key in finally also covers a failed decryption, whose exception still
            // reaches the caller.
            CryptographicOperations.ZeroMemory(dek);
        }
    }
}
