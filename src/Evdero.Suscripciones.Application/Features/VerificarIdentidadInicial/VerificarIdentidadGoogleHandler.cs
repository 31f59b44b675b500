/*
 * Authenticates the user through the Google provider, then links that identity in the central
 * account under the candidate tenant, and merges both results into one IdentidadInicialVerificada.
 * The calls run in order because the Google ID token from the first is the input to the second. A
 * failure at either step returns that step's error unchanged and skips everything after it.
 */
using Evdero.Suscripciones.Application.Puertos;
using Evdero.SharedKernel;

namespace Evdero.Suscripciones.Application.Features.VerificarIdentidadInicial;

public sealed class VerificarIdentidadGoogleHandler
{
    private readonly IProveedorAutenticacionGoogle _google;
    private readonly IProveedorCuentaCentral _cuentaCentral;

    public VerificarIdentidadGoogleHandler(
        IProveedorAutenticacionGoogle google,
        IProveedorCuentaCentral cuentaCentral)
    {
        _google          = google;
        _cuentaCentral   = cuentaCentral;
    }

    public async Task<Result<IdentidadInicialVerificada>> Handle(
        VerificarIdentidadGoogleCommand comando, CancellationToken ct)
    {
        var identidad = await _google.AutenticarAsync(ct);
        if (identidad.EsFallido)
            return Result.Fallido<IdentidadInicialVerificada>(identidad.Error);

        // The central account receives the Google ID token as proof of identity, not the e-mail
        // address.
        var vinculacion = await _cuentaCentral.VincularAsync(
            TipoIdentidadExterna.Google, identidad.Valor.IdToken, comando.TenantIdCandidato, ct);
        if (vinculacion.EsFallido)
            return Result.Fallido<IdentidadInicialVerificada>(vinculacion.Error);

        var v = vinculacion.Valor;
        // Tenant, sync token and licence fields come from the central account; e-mail, account
        // name and Google ID come from the Google identity.
        return Result.Exitoso(new IdentidadInicialVerificada(
            TenantId:             v.TenantId,
            TokenSincronizacion:  v.TokenSincronizacion,
            LicenciaActiva:       v.LicenciaActiva,
            LicenciaVenceEn:      v.LicenciaVenceEn,
            Correo:               identidad.Valor.Correo,
            NombreCuenta:         identidad.Valor.NombreCuenta,
            IdGoogle:             identidad.Valor.IdGoogle));
    }
}
