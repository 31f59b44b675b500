/*
 * Checks a candidate PIN against the configured length and the digits-only rule, and reports the
 * outcome as a Result.
 */
using Evdero.Administracion.Application.Configuracion;
using Evdero.SharedKernel;

namespace Evdero.Administracion.Application.Servicios;

/// <summary>Política del PIN personal: solo dígitos, con la longitud configurada.</summary>
public static class ValidadorPin
{
    public static Result Validar(string pin, ConfiguracionAdministracion config)
    {
        // With LongitudPin 4, "123", "12a4" and full-width digits all fail.
        if (string.IsNullOrEmpty(pin) || pin.Length != config.LongitudPin || !pin.All(char.IsAsciiDigit))
            return Result.Fallido("ADMIN.PIN_INVALIDO", $"El PIN debe tener {config.LongitudPin} dígitos.");

        return Result.Exitoso();
    }
}
