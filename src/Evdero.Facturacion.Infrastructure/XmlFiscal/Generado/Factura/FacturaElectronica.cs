namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;

[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("FacturaElectronica", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica", AnonymousType=true)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.Description("Elemento Raiz de la Facturacion Electrónica")]
[System.Xml.Serialization.XmlRootAttribute("FacturaElectronica", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
public class FacturaElectronica {
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalle> _detalleServicio;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OtrosCargosType> _otrosCargos;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<FacturaElectronicaInformacionReferencia> _informacionReferencia;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.XmlDsig.SignatureType> _signature;

    /// <summary>
    /// Corresponde a la clave del comprobante. Es un campo fijo de cincuenta posiciones y se tiene que utilizar para la consulta del código QR
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Clave")]
    [System.ComponentModel.Description("Corresponde a la clave del comprobante. Es un campo fijo de cincuenta posiciones y se tiene que utilizar para la consulta del código QR")]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z0-9]{50,50}")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public string Clave { get; set; }
    
    /// <summary>
    /// Se debe indicar el número de cedula de identificación del proveedor de sistemas que esté utilizando para la emisión de comprobantes electrónicos
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("ProveedorSistemas")]
    [System.ComponentModel.Description("Se debe indicar el número de cedula de identificación del proveedor de sistemas que esté utilizando para la emisión de comprobantes electrónicos")]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public string ProveedorSistemas { get; set; }
    
    /// <summary>
    /// Se debe de indicar el código de la actividad económica inscrita a la cual corresponde el comprobante que se está generando
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("CodigoActividadEmisor")]
    [System.ComponentModel.Description("Se debe de indicar el código de la actividad económica inscrita a la cual corresponde el comprobante que se está generando")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(6)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(6)]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
    public string CodigoActividadEmisor { get; set; }
    
    /// <summary>
    /// Se debe de indicar el código de la actividad económica inscrita del receptor a la cual corresponden los bienes o servicios que se le están facturando al receptor en caso de ser requerido para un crédito o un gasto deducible.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("CodigoActividadReceptor")]
    [System.ComponentModel.Description("Se debe de indicar el código de la actividad económica inscrita del receptor a la cual corresponden los bienes o servicios que se le están facturando al receptor en caso de ser requerido para un crédito o un gasto deducible.")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(6)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(6)]
    public string CodigoActividadReceptor { get; set; }
    
    /// <summary>
    /// Numeración consecutiva del comprobante
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("NumeroConsecutivo")]
    [System.ComponentModel.Description("Numeración consecutiva del comprobante")]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{20,20}")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public string NumeroConsecutivo { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("FechaEmision", DataType="dateTime")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public System.DateTime FechaEmision { get; set; }
    
    /// <summary>
    /// Emisor del documento
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Emisor")]
    [System.ComponentModel.Description("Emisor del documento")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public EmisorType Emisor { get; set; }
    
    /// <summary>
    /// Receptor del documento
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Receptor")]
    [System.ComponentModel.Description("Receptor del documento")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public ReceptorType Receptor { get; set; }
    
    /// <summary>
    /// Condiciones de la venta: 01 Contado, 02 Crédito, 03 Consignación, 04 Apartado, 05 Arrendamiento con opción de compra, 06 Arrendamiento en función financiera, 07 Cobro a favor de un tercero, 08 servicxios prestados al estado a credito, 09 pago del servicio prestado al estado,10 venta a crédito hasta 90 dias,11 pago de venta a crédito en IVA hasta 90 dias, 99 Otros
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("CondicionVenta")]
    [System.ComponentModel.Description("Condiciones de la venta: 01 Contado, 02 Crédito, 03 Consignación, 04 Apartado, 05 Arrendamiento con opción de compra, 06 Arrendamiento en función financiera, 07 Cobro a favor de un tercero, 08 servicxios prestados al estado a credito, 09 pago del servicio prestado al estado,10 venta a crédito hasta 90 dias,11 pago de venta a crédito en IVA hasta 90 dias, 99 Otros")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public FacturaElectronicaCondicionVenta CondicionVenta { get; set; }
    
    /// <summary>
    /// Será obligatorio en caso de utilizar el código 99 de "Otros" de la nota 5. Se debe describir puntualmente la condición de la venta utilizada.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("CondicionVentaOtros")]
    [System.ComponentModel.Description("Será obligatorio en caso de utilizar el código 99 de \"Otros\" de la nota 5. Se debe describir puntualmente la condición de la venta utilizada.")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
    public string CondicionVentaOtros { get; set; }
    
    /// <summary>
    /// Plazo del crédito, es obligatorio cuando la venta del producto o prestación del servicio sea a crédito
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("PlazoCredito")]
    [System.ComponentModel.Description("Plazo del crédito, es obligatorio cuando la venta del producto o prestación del servicio sea a crédito")]
    public int PlazoCredito { get; set; }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PlazoCreditoSpecified { get; set; }

    /// <summary>
    /// Detalle del Servicio, Mercancía u otro
    /// </summary>
    [System.ComponentModel.Description("Detalle del Servicio, Mercancía u otro")]
    [System.Xml.Serialization.XmlArrayAttribute("DetalleServicio")]
    [System.Xml.Serialization.XmlArrayItemAttribute("LineaDetalle", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
    public System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalle> DetalleServicio
    {
        get
        {
            return _detalleServicio;
        }
        private set
        {
            _detalleServicio = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DetalleServicioSpecified
    {
        get
        {
            return (DetalleServicio.Count != 0);
        }
    }

    public FacturaElectronica()
    {
        _detalleServicio = new System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalle>();
        _otrosCargos = new System.Collections.ObjectModel.Collection<OtrosCargosType>();
        _informacionReferencia = new System.Collections.ObjectModel.Collection<FacturaElectronicaInformacionReferencia>();
        _signature = new System.Collections.ObjectModel.Collection<Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.XmlDsig.SignatureType>();
    }

    /// <summary>
    /// Información sobre otros cargos
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("OtrosCargos")]
    [System.ComponentModel.Description("Información sobre otros cargos")]
    public System.Collections.ObjectModel.Collection<OtrosCargosType> OtrosCargos
    {
        get
        {
            return _otrosCargos;
        }
        private set
        {
            _otrosCargos = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OtrosCargosSpecified
    {
        get
        {
            return (OtrosCargos.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("ResumenFactura")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public FacturaElectronicaResumenFactura ResumenFactura { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("InformacionReferencia")]
    public System.Collections.ObjectModel.Collection<FacturaElectronicaInformacionReferencia> InformacionReferencia
    {
        get
        {
            return _informacionReferencia;
        }
        private set
        {
            _informacionReferencia = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool InformacionReferenciaSpecified
    {
        get
        {
            return (InformacionReferencia.Count != 0);
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("Otros")]
    public FacturaElectronicaOtros Otros { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("Signature", Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public System.Collections.ObjectModel.Collection<Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.XmlDsig.SignatureType> Signature
    {
        get
        {
            return _signature;
        }
        private set
        {
            _signature = value;
        }
    }
}
