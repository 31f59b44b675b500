using Evdero.SharedKernel;

namespace Evdero.Facturacion.Domain;

/// <summary>Una línea de detalle pedida al crear un comprobante.</summary>
public sealed record DatosLineaComprobante(
    string CodigoCabys,
    string Detalle,
    decimal Cantidad,
    string UnidadMedida,
    Dinero PrecioUnitario,
    Dinero MontoDescuento,
    string? NaturalezaDescuento,
    CodigoTarifaIva CodigoTarifaIva,
    IReadOnlyList<(CodigoImpuestoAdicional Codigo, Dinero Monto)> ImpuestosAdicionales,
    Dinero? MontoServicio10 = null);

/// <summary>Un medio de pago pedido al crear un comprobante.</summary>
public sealed record DatosMedioPagoComprobante(MedioPagoFacturacion Medio, Dinero Monto);
