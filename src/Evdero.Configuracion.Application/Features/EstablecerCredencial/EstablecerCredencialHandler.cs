/*
 * Stores a credential in encrypted form. It obtains the tenant's DEK from ServicioClaveMaestra,
 * encrypts the plain value into an envelope with CifradorSecretos, and hands that envelope to
 * EstablecerValorHandler as the option's value. It returns that handler's result. The plain value
 * itself is never passed to the value handler.
 */
using Evdero.Configuracion.Application.Features.EstablecerValor;
using Evdero.Configuracion.Application.Servicios;
using Evdero.Configuracion.Domain;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;
using System.Security.Cryptography;

namespace Evdero.Configuracion.Application.Features.EstablecerCredencial;

public sealed class EstablecerCredencialHandler
{
    private readonly ServicioClaveMaestra _claveMaestra;
    private readonly EstablecerValorHandler _establecerValor;
    private readonly IContextoSesion _sesion;

    public EstablecerCredencialHandler(ServicioClaveMaestra claveMaestra, EstablecerValorHandler establecerValor, IContextoSesion sesion)
    {
        _claveMaestra = claveMaestra;
        _establecerValor = establecerValor;
        _sesion = sesion;
    }

    public async Task<Result<ConfiguracionCambiadaEvento>> Handle(EstablecerCredencialCommand comando, CancellationToken ct)
    {
        if (!_sesion.HaySesionActiva)
        {
            return Result.Fallido<ConfiguracionCambiadaEvento>("CONFIG.SIN_SESION", "No hay una sesión activa.");
        }

        var dek = await _claveMaestra.ObtenerODekAsync(_sesion.TenantId.Value, ct);
        string envelope;
        try
        {
            envelope = CifradorSecretos.Cifrar(comando.ValorEnClaro, dek);
        }
        finally
        {
            // The finally block zeroes the DEK bytes whether or not encryption throws, so this
            // array does not keep the key after the call.
            CryptographicOperations.ZeroMemory(dek);
        }

        return await _establecerValor.Handle(new EstablecerValorCommand(comando.Clave, envelope, comando.SucursalId), ct);
    }
}
