/*
 * Holds one payment-method total; only code in this assembly can build one, through the internal
 * constructor.
 */
using Evdero.SharedKernel;
namespace Evdero.Caja.Domain;
public sealed class TotalPorMedio : EntidadBase
{
    public int MedioPago { get; private set; }
    public Dinero Total { get; private set; }

    internal TotalPorMedio(int medioPago, Dinero total)
    {
        MedioPago = medioPago;
        Total = total;
    }

    private TotalPorMedio() { }
}
