/*
 * Builds the 50-digit numeric key. Crear checks the issuer ID and the security code and returns a
 * failed Result instead of throwing; otherwise it joins them with the date, an already-built
 * NumeroConsecutivo and the situation digit.
 */
using System.Globalization;
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Domain;

/// <summary>
/// Clave numérica de 50 dígitos del comprobante: 506 + fecha ddMMyy + cédula del emisor (12) +
/// número consecutivo (20) + situación (1) + código de seguridad (8).
/// </summary>
public sealed record ClaveNumerica(string Valor)
{
    public const int Longitud = 50;

    public static Result<ClaveNumerica> Crear(
        DateOnly fechaEmision,
        string cedulaEmisor,
        NumeroConsecutivo numeroConsecutivo,
        SituacionClave situacion,
        string codigoSeguridad)
    {
        // Keeps only the digits, so a null ID becomes an empty string that fails the 9–12 check,
        // and 12-345-6789 becomes 123456789.
        var cedula = new string((cedulaEmisor ?? "").Where(char.IsDigit).ToArray());
        if (cedula.Length is < 9 or > 12)
        {
            return Result.Fallido<ClaveNumerica>("FACTURACION.CEDULA_EMISOR_INVALIDA", "La cédula del emisor debe tener entre 9 y 12 dígitos.");
        }

        if (codigoSeguridad is null || codigoSeguridad.Length != 8 || !codigoSeguridad.All(char.IsDigit))
        {
            return Result.Fallido<ClaveNumerica>("FACTURACION.CODIGO_SEGURIDAD_INVALIDO", "El código de seguridad debe tener 8 dígitos.");
        }

        // The result reaches 50 characters only if the consecutive has 20 characters and the
        // situation is one digit: 3+6+12+20+1+8. For example, 123456789 is padded to 000123456789.
        var valor = "506"
            + fechaEmision.ToString("ddMMyy", CultureInfo.InvariantCulture)
            + cedula.PadLeft(12, '0')
            + numeroConsecutivo.Valor
            + ((int)situacion).ToString(CultureInfo.InvariantCulture)
            + codigoSeguridad;
        return Result.Exitoso(new ClaveNumerica(valor));
    }

    public override string ToString() => Valor;
}
