namespace Evdero.Suscripciones.Application.Features.SolicitarCodigoVerificacion;

using Evdero.SharedKernel;
using Evdero.Suscripciones.Application.Puertos;

/// <summary>
/// Entrega al proveedor central el correo ingresado para que envíe el código de verificación.
/// </summary>
public sealed class SolicitarCodigoVerificacionHandler
{
    private readonly IProveedorVerificacionCorreo? proveedor;

    /// <summary>
    /// Inicializa el handler.
    /// </summary>
    /// <param name="proveedor">Proveedor de verificación por correo.</param>
    public SolicitarCodigoVerificacionHandler(IProveedorVerificacionCorreo? proveedor)
    {
        this.proveedor = proveedor;
    }

    /// <summary>
    /// Solicita el código de verificación al proveedor central.
    /// </summary>
    /// <param name="comando">Comando con el correo ingresado.</param>
    /// <param name="ct">Token de cancelación.</param>
    /// <returns>Resultado de la operación.</returns>
    public Task<Result> Handle(SolicitarCodigoVerificacionCommand comando, CancellationToken ct)
    {
        // The provider's Result is returned as is, with no local check. An empty or malformed
        // address reaches the provider unchanged, and any failure comes from it.
        return this.proveedor!.SolicitarCodigoAsync(comando.Correo, ct);
    }
}
