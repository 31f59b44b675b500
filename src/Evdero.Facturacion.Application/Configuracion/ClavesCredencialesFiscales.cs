/*
 * Builds configuration keys for the FISCAL module's ATV credentials and .p12 key, with one key per
 * tax environment. For example, LlaveP12(AmbienteFiscal.Produccion) gives
 * "FISCAL.LLAVE_P12_PRODUCCION".
 */
using Evdero.Facturacion.Domain;

namespace Evdero.Facturacion.Application.Configuracion;

/// <summary>
/// Claves de las opciones secretas de <see cref="ConfiguracionFiscal"/> (módulo <c>FISCAL</c>), por ambiente.
/// </summary>
public static class ClavesCredencialesFiscales
{
    public static string UsuarioAtv(AmbienteFiscal ambiente) => Clave("USUARIO_ATV", ambiente);

    public static string ContrasenaAtv(AmbienteFiscal ambiente) => Clave("CONTRASENA_ATV", ambiente);

    public static string LlaveP12(AmbienteFiscal ambiente) => Clave("LLAVE_P12", ambiente);

    public static string PinLlaveP12(AmbienteFiscal ambiente) => Clave("PIN_LLAVE_P12", ambiente);

    private static string Clave(string nombre, AmbienteFiscal ambiente) =>
        $"FISCAL.{nombre}_{(ambiente == AmbienteFiscal.Produccion ? "PRODUCCION" : "PRUEBAS")}";
}
