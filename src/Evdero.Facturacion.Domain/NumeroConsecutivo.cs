/*
 * Builds the 20-digit consecutive number by joining the branch code, the terminal code, the
 * document type code and the counter padded to ten digits. Only the counter's range is checked.
 */
using System.Globalization;
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Domain;

/// <summary>
/// Número consecutivo de 20 dígitos: sucursal (3) + terminal (5) + tipo de documento (2) + consecutivo (10).
/// </summary>
public sealed record NumeroConsecutivo(string Valor)
{
    public static Result<NumeroConsecutivo> Crear(string codigoSucursal, string codigoTerminal, TipoDocumentoFiscal tipo, long consecutivo)
    {
        if (consecutivo is < 1 or > ConsecutivoFiscal.ConsecutivoMaximo)
        {
            return Result.Fallido<NumeroConsecutivo>("FACTURACION.CONSECUTIVO_INVALIDO", $"El consecutivo debe estar entre 1 y {ConsecutivoFiscal.ConsecutivoMaximo}.");
        }

        // D10 pads the counter, so 42 becomes 0000000042. The branch and terminal codes are used
        // as given, so the total length depends on the caller.
        return Result.Exitoso(new NumeroConsecutivo(
            codigoSucursal + codigoTerminal + tipo.ACodigoFiscal() + consecutivo.ToString("D10", CultureInfo.InvariantCulture)));
    }

    public override string ToString() => Valor;
}
