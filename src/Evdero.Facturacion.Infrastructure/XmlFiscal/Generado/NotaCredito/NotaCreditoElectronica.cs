namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("NotaCreditoElectronica", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectr" +
    "onica")]
[System.Xml.Serialization.XmlRootAttribute("NotaCreditoElectronica", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectr" +
    "onica")]
[System.ComponentModel.DescriptionAttribute("Elemento Raiz de la Nota de Crédito")]
public class NotaCreditoElectronica {

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalle> _detalleServicio;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.XmlDsig.SignatureType> _signature;

    [System.ComponentModel.DescriptionAttribute("Corresponde a la clave del comprobante. Es un campo fijo de cincuenta posiciones " +
        "y se tiene que utilizar para la consulta del código QR")]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z0-9]{50,50}")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("Clave")]
    public string Clave {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Se debe indicar el número de cedula de identificación del proveedor de sistemas q" +
        "ue esté utilizando para la emisión de comprobantes electrónicos")]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("ProveedorSistemas")]
    public string ProveedorSistemas {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Se debe de indicar el código de la actividad económica inscrita a la cual correspond" +
        "e el comprobante que se está generando")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(6)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(6)]
    [System.Xml.Serialization.XmlElementAttribute("CodigoActividadEmisor")]
    public string CodigoActividadEmisor {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Se debe de indicar el código de la actividad económica inscrita del receptor a la c" +
        "ual corresponden los bienes o servicios que se le están facturando al receptor en" +
        " caso de ser requerido para un crédito o un gasto deducible.")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(6)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(6)]
    [System.Xml.Serialization.XmlElementAttribute("CodigoActividadReceptor")]
    public string CodigoActividadReceptor {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Numeración consecutiva del comprobante")]
    [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{20,20}")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("NumeroConsecutivo")]
    public string NumeroConsecutivo {
        get;
        set;
    }

    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("FechaEmision", DataType="dateTime")]
    public System.DateTime FechaEmision {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Emisor del documento")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("Emisor")]
    public EmisorType Emisor {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Receptor del documento")]
    [System.Xml.Serialization.XmlElementAttribute("Receptor")]
    public ReceptorType Receptor {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Condiciones de la venta: 01 Contado, 02 Crédito, 03 Consignación, 04 Apartado, " +
        "05 Arrendamiento con opción de compra, 06 Arrendamiento en función financiera, 0" +
        "7 Cobro a favor de un tercero, 08 servicxios prestados al estado a credito, 09 pa" +
        "go del servicio prestado al estado,10 venta a credito hasta 90 dias,11 pago de ve" +
        "nta a credito en IVA hasta 90 dias, 99 Otros")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("CondicionVenta")]
    public NotaCreditoElectronicaCondicionVenta CondicionVenta {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de \"Otros\" de la nota 5. Se debe" +
        " describir puntualmente la condición de la venta utilizada.")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
    [System.Xml.Serialization.XmlElementAttribute("CondicionVentaOtros")]
    public string CondicionVentaOtros {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Plazo del crédito, es obligatorio cuando la venta del producto o prestación del se" +
        "rvicio sea a crédito")]
    [System.Xml.Serialization.XmlElementAttribute("PlazoCredito")]
    public int PlazoCredito {
        get;
        set;
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PlazoCreditoSpecified {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Detalle del Servicio, Mercancía u otro")]
    [System.Xml.Serialization.XmlArrayAttribute("DetalleServicio")]
    [System.Xml.Serialization.XmlArrayItemAttribute("LineaDetalle", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectr" +
        "onica")]
    public System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalle> DetalleServicio {
        get {
            return this._detalleServicio;
        }
        private set {
            this._detalleServicio = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DetalleServicioSpecified {
        get {
            return (this.DetalleServicio.Count != 0);
        }
    }

    public NotaCreditoElectronica() {
        this._detalleServicio = new System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalle>();
        this._otrosCargos = new System.Collections.ObjectModel.Collection<OtrosCargosType>();
        this._informacionReferencia = new System.Collections.ObjectModel.Collection<NotaCreditoElectronicaInformacionReferencia>();
        this._signature = new System.Collections.ObjectModel.Collection<Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.XmlDsig.SignatureType>();
    }

    [System.ComponentModel.DescriptionAttribute("Información sobre otros cargos")]
    [System.Xml.Serialization.XmlElementAttribute("OtrosCargos")]
    public System.Collections.ObjectModel.Collection<OtrosCargosType> OtrosCargos {
        get {
            return this._otrosCargos;
        }
        private set {
            this._otrosCargos = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<OtrosCargosType> _otrosCargos;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OtrosCargosSpecified {
        get {
            return (this.OtrosCargos.Count != 0);
        }
    }

    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("ResumenFactura")]
    public NotaCreditoElectronicaResumenFactura ResumenFactura {
        get;
        set;
    }

    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("InformacionReferencia")]
    public System.Collections.ObjectModel.Collection<NotaCreditoElectronicaInformacionReferencia> InformacionReferencia {
        get {
            return this._informacionReferencia;
        }
        private set {
            this._informacionReferencia = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<NotaCreditoElectronicaInformacionReferencia> _informacionReferencia;

    [System.Xml.Serialization.XmlElementAttribute("Otros")]
    public NotaCreditoElectronicaOtros Otros {
        get;
        set;
    }

    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("Signature", Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public System.Collections.ObjectModel.Collection<Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.XmlDsig.SignatureType> Signature {
        get {
            return this._signature;
        }
        private set {
            this._signature = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("NotaCreditoElectronicaDetalleServicio", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectr" +
    "onica")]
public class NotaCreditoElectronicaDetalleServicio {

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalle> _lineaDetalle;

    [System.ComponentModel.DescriptionAttribute("Cada línea del detalle de la mercancia o servicio prestado.")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("LineaDetalle")]
    public System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalle> LineaDetalle {
        get {
            return this._lineaDetalle;
        }
        private set {
            this._lineaDetalle = value;
        }
    }

    public NotaCreditoElectronicaDetalleServicio() {
        this._lineaDetalle = new System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalle>();
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("NotaCreditoElectronicaDetalleServicioLineaDetalle", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectr" +
    "onica")]
public class NotaCreditoElectronicaDetalleServicioLineaDetalle {

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<CodigoType> _codigoComercial;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<string> _numeroViNoSerie;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> _detalleSurtido;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<DescuentoType> _descuento;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<ImpuestoType> _impuesto;

    [System.ComponentModel.DescriptionAttribute("Número de línea del detalle")]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(ushort), "1", "1000")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("NumeroLinea")]
    public ushort NumeroLinea {
        get;
        set;
    }

    [System.ComponentModel.DataAnnotations.MinLengthAttribute(12)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(12)]
    [System.Xml.Serialization.XmlElementAttribute("PartidaArancelaria")]
    public string PartidaArancelaria {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Código de Producto/servicio")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(13)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(13)]
    [System.Xml.Serialization.XmlElementAttribute("CodigoCABYS")]
    public string CodigoCabys {
        get;
        set;
    }

    [System.Xml.Serialization.XmlElementAttribute("CodigoComercial")]
    public System.Collections.ObjectModel.Collection<CodigoType> CodigoComercial {
        get {
            return this._codigoComercial;
        }
        private set {
            this._codigoComercial = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CodigoComercialSpecified {
        get {
            return (this.CodigoComercial.Count != 0);
        }
    }

    public NotaCreditoElectronicaDetalleServicioLineaDetalle() {
        this._codigoComercial = new System.Collections.ObjectModel.Collection<CodigoType>();
        this._numeroViNoSerie = new System.Collections.ObjectModel.Collection<string>();
        this._detalleSurtido = new System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido>();
        this._descuento = new System.Collections.ObjectModel.Collection<DescuentoType>();
        this._impuesto = new System.Collections.ObjectModel.Collection<ImpuestoType>();
    }

    [System.ComponentModel.DescriptionAttribute("Cantidad")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("Cantidad")]
    public decimal Cantidad {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Unidad de medida")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("UnidadMedida")]
    public UnidadMedidaType UnidadMedida {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Este campo se utilizará para identificar el tipo de transacción que se realizará.")]
    [System.Xml.Serialization.XmlElementAttribute("TipoTransaccion")]
    public NotaCreditoElectronicaDetalleServicioLineaDetalleTipoTransaccion TipoTransaccion {
        get;
        set;
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TipoTransaccionSpecified {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Unidad de medida comercial")]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
    [System.Xml.Serialization.XmlElementAttribute("UnidadMedidaComercial")]
    public string UnidadMedidaComercial {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Detalle de la mercancia transferida o servicio prestado")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(200)]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
    [System.Xml.Serialization.XmlElementAttribute("Detalle")]
    public string Detalle {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Número de VIN o Serie del medio de transporte")]
    [System.Xml.Serialization.XmlElementAttribute("NumeroVINoSerie")]
    public System.Collections.ObjectModel.Collection<string> NumeroViNoSerie {
        get {
            return this._numeroViNoSerie;
        }
        private set {
            this._numeroViNoSerie = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NumeroViNoSerieSpecified {
        get {
            return (this.NumeroViNoSerie.Count != 0);
        }
    }

    [System.ComponentModel.DescriptionAttribute("Se refiere al respectivo número de registro del Ministerio de Salud")]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
    [System.Xml.Serialization.XmlElementAttribute("RegistroMedicamento")]
    public string RegistroMedicamento {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Código de la presentación del medicamento.")]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(3)]
    [System.Xml.Serialization.XmlElementAttribute("FormaFarmaceutica")]
    public string FormaFarmaceutica {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Tipo complejo que representa cada línea del detalle de los componentes de un surtid" +
        "o, paquete o combinación de productos. Se debe utilizar exclusivamente cuando en" +
        " la línea de detalle se está facturando un paquete, surtido o combo, entendido c" +
        "omo la combinación de más de dos productos con diferentes códigos de producto/se" +
        "rvicio.")]
    [System.Xml.Serialization.XmlArrayAttribute("DetalleSurtido")]
    [System.Xml.Serialization.XmlArrayItemAttribute("LineaDetalleSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectr" +
        "onica")]
    public System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> DetalleSurtido {
        get {
            return this._detalleSurtido;
        }
        private set {
            this._detalleSurtido = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DetalleSurtidoSpecified {
        get {
            return (this.DetalleSurtido.Count != 0);
        }
    }

    [System.ComponentModel.DescriptionAttribute("Precio Unitario")]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("PrecioUnitario")]
    public decimal PrecioUnitario {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Se obtiene de multiplicar el campo cantidad por el campo precio unitario")]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("MontoTotal")]
    public decimal MontoTotal {
        get;
        set;
    }

    [System.Xml.Serialization.XmlElementAttribute("Descuento")]
    public System.Collections.ObjectModel.Collection<DescuentoType> Descuento {
        get {
            return this._descuento;
        }
        private set {
            this._descuento = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DescuentoSpecified {
        get {
            return (this.Descuento.Count != 0);
        }
    }

    [System.ComponentModel.DescriptionAttribute("Se obtiene de la resta del campo monto total menos monto de descuento concedido")]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("SubTotal")]
    public decimal SubTotal {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("En este campo se indicará si el Impuesto al Valor Agregado fue cobrado a nivel de " +
        "fábrica, por lo que deberá ser utilizado únicamente por los obligados tributario" +
        "s a realizar el pago de esta forma. Se convierte en obligatorio cuando el IVA se" +
        " cobra o se cobró a nivel de fábrica. Al hacer uso del presente campo el product" +
        "o se entenderá exento para el código 02, por lo cual no deberá llenar el subnodo" +
        " de impuestos para el cálculo del IVA. Para el código 01 el emisor puede separar" +
        " los impuestos que está cobrando en la fábrica.")]
    [System.Xml.Serialization.XmlElementAttribute("IVACobradoFabrica")]
    public NotaCreditoElectronicaDetalleServicioLineaDetalleIvaCobradoFabrica IvaCobradoFabrica {
        get;
        set;
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IvaCobradoFabricaSpecified {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Base imponible especial")]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("BaseImponible")]
    public decimal BaseImponible {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Cuando el producto o servicio este gravado con algún impuesto se debe indicar cad" +
        "a uno de ellos.")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("Impuesto")]
    public System.Collections.ObjectModel.Collection<ImpuestoType> Impuesto {
        get {
            return this._impuesto;
        }
        private set {
            this._impuesto = value;
        }
    }

    [System.ComponentModel.DescriptionAttribute("Impuestos Asumidos por el Emisor o cobrado a Nivel de Fábrica")]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [System.Xml.Serialization.XmlElementAttribute("ImpuestoAsumidoEmisorFabrica")]
    public decimal ImpuestoAsumidoEmisorFabrica {
        get;
        set;
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ImpuestoAsumidoEmisorFabricaSpecified {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Este monto se obtiene al restar el campo “Monto del Impuesto” menos “Monto del I" +
        "mpuesto Exonerado” o el campo “Impuestos Asumidos por el Emisor o cobrado a Nive" +
        "l de Fábrica” cuando corresponda.")]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("ImpuestoNeto")]
    public decimal ImpuestoNeto {
        get;
        set;
    }

    [System.ComponentModel.DescriptionAttribute("Se calcula de la siguiente manera: se obtiene de la sumatoria de los campos “Subtot" +
        "al”, “Impuesto Neto”.")]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("MontoTotalLinea")]
    public decimal MontoTotalLinea {
        get;
        set;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtido", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectr" +
    "onica")]
public class NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtido {

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> _lineaDetalleSurtido;

    [System.ComponentModel.DescriptionAttribute("Tipo complejo que representa cada línea del detalle del surtido")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [System.Xml.Serialization.XmlElementAttribute("LineaDetalleSurtido")]
    public System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> LineaDetalleSurtido {
        get {
            return this._lineaDetalleSurtido;
        }
        private set {
            this._lineaDetalleSurtido = value;
        }
    }

    public NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtido() {
        this._lineaDetalleSurtido = new System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido>();
    }
}
