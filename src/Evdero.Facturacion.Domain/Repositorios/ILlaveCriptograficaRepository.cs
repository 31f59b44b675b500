using ByteAether.Ulid;

namespace Evdero.Facturacion.Domain.Repositorios;

/// <summary>
/// Puerto de acceso a la llave criptográfica del .p12. Evdero aporta el adaptador.
/// </summary>
public interface ILlaveCriptograficaRepository
{
    /// <summary>
    /// Llave actualmente activa del tenant para el ambiente dado, o null si no hay.
    /// </summary>
    Task<LlaveCriptografica> ObtenerActivaAsync(Ulid tenantId, AmbienteFiscal ambiente, CancellationToken ct);

    /// <summary>Agrega una llave nueva.</summary>
    Task AgregarAsync(LlaveCriptografica llave, CancellationToken ct);

    /// <summary>
    /// Persiste los cambios. Devuelve true si hubo actualización, false si no.
    /// </summary>
    Task<bool> GuardarCambiosAsync(CancellationToken ct);
}
