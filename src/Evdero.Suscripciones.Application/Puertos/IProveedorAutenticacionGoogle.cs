namespace Evdero.Suscripciones.Application.Puertos;

using Evdero.SharedKernel;

/// <summary>
/// Puerto hacia la autenticación con cuenta de Google.
/// </summary>
public interface IProveedorAutenticacionGoogle
{
    /// <summary>
    /// Abre el navegador del sistema, completa OAuth y devuelve la identidad verificada.
    /// </summary>
    /// <param name="ct">Token de cancelación.</param>
    /// <returns>La identidad verificada, o un fallo si el usuario canceló o la autenticación falló.</returns>
    Task<Result<IdentidadGoogle>> AutenticarAsync(CancellationToken ct);
}
