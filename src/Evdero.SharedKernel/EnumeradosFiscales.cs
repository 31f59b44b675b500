/*
 * Fiscal identification kinds and the two currencies, CRC and USD.
 */
namespace Evdero.SharedKernel;

public enum TipoIdentificacionFiscal
{
    Fisica = 1,
    Juridica = 2,
    Dimex = 3,
    Nite = 4
}

public enum Moneda
{
    CRC = 0,
    USD = 1
}
