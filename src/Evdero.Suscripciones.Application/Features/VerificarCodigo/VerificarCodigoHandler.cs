using Evdero.Suscripciones.Application.Puertos;
using Evdero.SharedKernel;

namespace Evdero.Suscripciones.Application.Features.VerificarCodigo;

/// <summary>Valida un código OTP recibido por correo y devuelve el correo verificado.</summary>
public sealed class VerificarCodigoHandler
{
    private readonly IProveedorVerificacionCorreo _proveedor;

    public VerificarCodigoHandler(IProveedorVerificacionCorreo proveedor)
        => _proveedor = proveedor;

    /// <summary>
    /// Performs no checks of its own; the provider's result, success or failure, reaches the caller
    /// unchanged.
    /// </summary>
    public Task<Result<string>> Handle(VerificarCodigoCommand comando, CancellationToken ct)
        => _proveedor.VerificarCodigoAsync(comando.Correo, comando.Codigo, ct);
}
