using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Domain.Repositorios;

namespace Evdero.Configuracion.Application.Servicios;

/// <summary>
/// La plantilla-país vigente de un tenant: la del país de su <c>GLOBAL.PAIS</c> con el <c>VigenteDesde</c> más
/// reciente que ya llegó.
/// </summary>
public sealed class ServicioPlantillaPais
{
    private readonly IDefinicionOpcionRepository _definiciones;
    private readonly IValorConfiguracionRepository _valores;
    private readonly IPlantillaPaisRepository _plantillas;
    private readonly TimeProvider _reloj;

    public ServicioPlantillaPais(IDefinicionOpcionRepository definiciones, IValorConfiguracionRepository valores,
        IPlantillaPaisRepository plantillas, TimeProvider reloj)
    {
        _definiciones = definiciones;
        _valores = valores;
        _plantillas = plantillas;
        _reloj = reloj;
    }

    /// <summary>La plantilla vigente del país del tenant, o <c>null</c> si no eligió país o no hay plantilla.</summary>
    public async Task<PlantillaPais?> ObtenerPlantillaVigenteDelTenantAsync(Ulid tenantId, CancellationToken ct)
    {
        var definicionPais = await _definiciones.ObtenerPorClaveAsync(ClavesConfiguracion.Pais, ct);
        if (definicionPais is null)
            return null;

        // Only the tenant-wide value (sucursal null) decides the country.
        var pais = await _valores.ObtenerAsync(tenantId, definicionPais.Id, null, ct);
        // A null, empty or whitespace-only country means no template.
        if (string.IsNullOrWhiteSpace(pais?.ValorSerializado))
            return null;

        // The stored value is used as is. SeleccionarPaisHandler stores it already trimmed and
        // upper-cased.
        return await _plantillas.ObtenerVigenteAsync(pais.ValorSerializado, _reloj.GetUtcNow(), ct);
    }

    /// <summary>El valor que la plantilla vigente del tenant da a la clave, o <c>null</c> si no la define.</summary>
    public async Task<string?> ObtenerValorDePlantillaAsync(Ulid tenantId, string clave, CancellationToken ct)
    {
        var plantilla = await ObtenerPlantillaVigenteDelTenantAsync(tenantId, ct);
        // The match is case-sensitive and takes the first hit. Null covers both a missing key and
        // a missing template.
        return plantilla?.Valores.FirstOrDefault(v => v.ClaveOpcion == clave)?.ValorSerializado;
    }
}
