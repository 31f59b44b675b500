/*
 * Records one payment method and amount applied to an electronic invoice, with the invoice link
 * set afterwards through AsignarComprobante.
 */
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Domain;

public sealed class MedioPagoComprobante : EntidadBase
{
    internal MedioPagoComprobante(MedioPagoFacturacion medio, Dinero monto)
    {
        Medio = medio;
        Monto = monto;
    }
    private MedioPagoComprobante()
    {
    }

    /// <summary>
    /// Until this is called, ComprobanteElectronicoId keeps the default Ulid value.
    /// </summary>
    internal void AsignarComprobante(ByteAether.Ulid.Ulid comprobanteElectronicoId)
    {
        ComprobanteElectronicoId = comprobanteElectronicoId;
    }

    public ByteAether.Ulid.Ulid ComprobanteElectronicoId { get; private set; }
    public MedioPagoFacturacion Medio { get; private set; }
    public Dinero Monto { get; private set; }
}
