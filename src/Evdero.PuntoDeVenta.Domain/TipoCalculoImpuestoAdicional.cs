/*
 * Calculation kind kept with each additional tax copied onto a line.
 */
namespace Evdero.PuntoDeVenta.Domain;

public enum TipoCalculoImpuestoAdicional
{
    Porcentual = 0,
    MontoFijoPorUnidad = 1,
}
