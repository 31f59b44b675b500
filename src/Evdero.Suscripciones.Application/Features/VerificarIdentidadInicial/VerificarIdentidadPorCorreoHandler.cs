/*
 * Signs the user in with an e-mail code. The code is first checked with the e-mail verification
 * provider. The validated e-mail is then linked in the central account under the candidate tenant,
 * and both results are combined into one IdentidadInicialVerificada. Each step's failure is
 * returned as-is and stops the flow, so linking only happens after a successful verification.
 */
using Evdero.Suscripciones.Application.Puertos;
using Evdero.SharedKernel;

namespace Evdero.Suscripciones.Application.Features.VerificarIdentidadInicial;

public sealed class VerificarIdentidadPorCorreoHandler
{
    private readonly IProveedorVerificacionCorreo _verificacion;
    private readonly IProveedorCuentaCentral      _cuentaCentral;

    public VerificarIdentidadPorCorreoHandler(
        IProveedorVerificacionCorreo   verificacion,
        IProveedorCuentaCentral        cuentaCentral)
    {
        _verificacion   = verificacion;
        _cuentaCentral  = cuentaCentral;
    }

    public async Task<Result<IdentidadInicialVerificada>> Handle(
        VerificarIdentidadPorCorreoCommand comando, CancellationToken ct)
    {
        // 1. Validar el código contra el emisor (proveedor de correo de la aplicación)
        var correoValidado = await _verificacion.VerificarCodigoAsync(
            comando.Correo, comando.Codigo, ct);
        if (correoValidado.EsFallido)
            return Result.Fallido<IdentidadInicialVerificada>(correoValidado.Error);

        // 2. Vincular la identidad en la cuenta central usando el correo validado
        var vinculacion = await _cuentaCentral.VincularAsync(
            TipoIdentidadExterna.Correo, correoValidado.Valor, comando.TenantIdCandidato, ct);
        // If linking fails, that error is returned even though the code has already been accepted.
        if (vinculacion.EsFallido)
            return Result.Fallido<IdentidadInicialVerificada>(vinculacion.Error);

        var v = vinculacion.Valor;
        // Correo and NombreCuenta both take the command's e-mail rather than the value returned by
        // verification. IdGoogle is null because no Google identity takes part in this flow.
        return Result.Exitoso(new IdentidadInicialVerificada(
            TenantId:             v.TenantId,
            TokenSincronizacion:  v.TokenSincronizacion,
            LicenciaActiva:       v.LicenciaActiva,
            LicenciaVenceEn:      v.LicenciaVenceEn,
            Correo:               comando.Correo,
            NombreCuenta:         comando.Correo,
            IdGoogle:             null));
    }
}
