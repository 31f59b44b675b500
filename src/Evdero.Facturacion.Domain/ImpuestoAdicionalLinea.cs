/*
 * Holds one additional tax applied to a document line, as a code plus an amount, and can be
 * constructed only within this assembly.
 */
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Domain;

public sealed class ImpuestoAdicionalLinea : EntidadBase
{
    public CodigoImpuestoAdicional Codigo { get; private set; }
    public Dinero Monto { get; private set; }

    internal ImpuestoAdicionalLinea(CodigoImpuestoAdicional codigo, Dinero monto)
    {
        Codigo = codigo;
        Monto = monto;
    }

    private ImpuestoAdicionalLinea() { }
}
