using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete;

[GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
[Serializable()]
[DesignerCategory("code")]
[XmlType("TiqueteElectronicoResumenFactura", Namespace = "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico", AnonymousType = true)]
[DebuggerStepThrough()]
public class TiqueteElectronicoResumenFactura {
    
    [XmlIgnore()]
    private System.Collections.ObjectModel.Collection<TiqueteElectronicoResumenFacturaTotalDesgloseImpuesto> _totalDesgloseImpuesto;
    
    [XmlIgnore()]
    private System.Collections.ObjectModel.Collection<TiqueteElectronicoResumenFacturaMedioPago> _medioPago;
    
    /// <remarks/>
    [Required(AllowEmptyStrings=true)]
    [XmlElement("CodigoTipoMoneda")]
    public CodigoMonedaType CodigoTipoMoneda {
        get;
        set;
    }

    /// <remarks/>
    [Description("Total de los servicios gravados con IVA")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalServGravados")]
    public decimal TotalServGravados {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalServGravadosSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Total de los servicios exentos de IVA")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalServExentos")]
    public decimal TotalServExentos {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalServExentosSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Total servicios exonerados del IVA")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalServExonerado")]
    public decimal TotalServExonerado {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalServExoneradoSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Este campo será de condición obligatoria, cuando se seleccionen códigos CAByS que correspondan a un servicio y el servicio sea No Sujeto de IVA")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalServNoSujeto")]
    public decimal TotalServNoSujeto {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalServNoSujetoSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Total mercancias gravadas con IVA")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalMercanciasGravadas")]
    public decimal TotalMercanciasGravadas {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalMercanciasGravadasSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Total mercancias exentas de IVA")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalMercanciasExentas")]
    public decimal TotalMercanciasExentas {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalMercanciasExentasSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Total mercancías exoneradas del IVA")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalMercExonerada")]
    public decimal TotalMercExonerada {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalMercExoneradaSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Este campo será de condición obligatoria, cuando se seleccionen códigos CAByS que correspondan a una mercancía y la mercancía sea No Sujeta de IVA")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalMercNoSujeta")]
    public decimal TotalMercNoSujeta {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalMercNoSujetaSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Total gravado. se obtiene de la suma del total servicios gravados con IVA + total mercancias gravadas con IVA")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalGravado")]
    public decimal TotalGravado {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalGravadoSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Total Exento, se obtiene de la suma de los campos total servicios exentos IV mas total mercancias exentas IV")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalExento")]
    public decimal TotalExento {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalExentoSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Se obtiene de la suma de los campos “total servicios exonerados de IVA” mas “total de mercancías exoneradas del IVA”.")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalExonerado")]
    public decimal TotalExonerado {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalExoneradoSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Se obtiene de la suma de los campos “Total servicios No Sujetos de IVA” mas “Total mercancías No Sujetas de IVA”.")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalNoSujeto")]
    public decimal TotalNoSujeto {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalNoSujetoSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Se obtiene de la sumatoria de los campos “total gravado”, “total exento”, “Total Exonerado” y “Total No Sujeto”.")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [Required(AllowEmptyStrings=true)]
    [XmlElement("TotalVenta")]
    public decimal TotalVenta {
        get;
        set;
    }

    /// <remarks/>
    [Description("Se obtiene de la suma de todos los campo de monto de descuento concedido")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalDescuentos")]
    public decimal TotalDescuentos {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalDescuentosSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Se obtiene de la resta de los campos total venta menos total descuento")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [Required(AllowEmptyStrings=true)]
    [XmlElement("TotalVentaNeta")]
    public decimal TotalVentaNeta {
        get;
        set;
    }

    /// <remarks/>
    [Description("Tipo complejo que contiene los montos desglosados por impuesto cobrado en el comprobante electrónico.")]
    [XmlElement("TotalDesgloseImpuesto")]
    public System.Collections.ObjectModel.Collection<TiqueteElectronicoResumenFacturaTotalDesgloseImpuesto> TotalDesgloseImpuesto {
        get {
            return this._totalDesgloseImpuesto;
        }
        private set {
            this._totalDesgloseImpuesto = value;
        }
    }
    
    /// <remarks/>
    [XmlIgnore()]
    public bool TotalDesgloseImpuestoSpecified {
        get {
            return (this.TotalDesgloseImpuesto.Count != 0);
        }
    }
    
    public TiqueteElectronicoResumenFactura() {
        this._totalDesgloseImpuesto = new System.Collections.ObjectModel.Collection<TiqueteElectronicoResumenFacturaTotalDesgloseImpuesto>();
        this._medioPago = new System.Collections.ObjectModel.Collection<TiqueteElectronicoResumenFacturaMedioPago>();
    }

    /// <remarks/>
    [Description("Se obtiene de la suma de todos campos monto del impuesto")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalImpuesto")]
    public decimal TotalImpuesto {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalImpuestoSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Este campo es de condición obligatoria, cuando existen producto/servicio gravados con algún impuesto en las líneas de detalle que sean asumidos por el emisor")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalImpAsumEmisorFabrica")]
    public decimal TotalImpAsumEmisorFabrica {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalImpAsumEmisorFabricaSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("IVA Devuelto")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalIVADevuelto")]
    public decimal TotalIvaDevuelto {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalIvaDevueltoSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Total Otros Cargos")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalOtrosCargos")]
    public decimal TotalOtrosCargos {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalOtrosCargosSpecified {
        get;
        set;
    }

    /// <remarks/>
    [XmlElement("MedioPago")]
    public System.Collections.ObjectModel.Collection<TiqueteElectronicoResumenFacturaMedioPago> MedioPago {
        get {
            return this._medioPago;
        }
        private set {
            this._medioPago = value;
        }
    }
    
    /// <remarks/>
    [XmlIgnore()]
    public bool MedioPagoSpecified {
        get {
            return (this.MedioPago.Count != 0);
        }
    }

    /// <remarks/>
    [Description("Se obtiene de la suma de los campos “total venta neta”, “monto total del impuesto” y “total otros cargos” menos “total IVA devuelto”, en caso de contar con dichos campos.")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [Required(AllowEmptyStrings=true)]
    [XmlElement("TotalComprobante")]
    public decimal TotalComprobante {
        get;
        set;
    }
}

[GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
[Serializable()]
[DesignerCategory("code")]
[XmlType("TiqueteElectronicoResumenFacturaTotalDesgloseImpuesto", Namespace = "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico", AnonymousType = true)]
[DebuggerStepThrough()]
public class TiqueteElectronicoResumenFacturaTotalDesgloseImpuesto {
    
    /// <remarks/>
    [Description("Indicará los códigos de impuesto registrados en las líneas de detalle.")]
    [Required(AllowEmptyStrings=true)]
    [XmlElement("Codigo")]
    public CodigoImpuestoType Codigo {
        get;
        set;
    }

    /// <remarks/>
    [XmlElement("CodigoTarifaIVA")]
    public CodigoTarifaIvaType CodigoTarifaIva {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool CodigoTarifaIvaSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Se obtiene de la sumatoria del monto por código de impuesto cobrado en el comprobante electrónico")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [Required(AllowEmptyStrings=true)]
    [XmlElement("TotalMontoImpuesto")]
    public decimal TotalMontoImpuesto {
        get;
        set;
    }
}

[GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
[Serializable()]
[DesignerCategory("code")]
[XmlType("TiqueteElectronicoResumenFacturaMedioPago", Namespace = "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico", AnonymousType = true)]
[DebuggerStepThrough()]
public class TiqueteElectronicoResumenFacturaMedioPago {
    
    /// <remarks/>
    [Description("Corresponde al medio de pago empleado: 01 - Efectivo, 02 - Tarjeta, 03 - Cheque, 04 - Transferencia - depósito bancario, 05 - Recaudado por terceros, 06 - SINPE MOVIL, 07 - Plataforma Digital, 99 - Otros")]
    [XmlElement("TipoMedioPago")]
    public TiqueteElectronicoResumenFacturaMedioPagoTipoMedioPago TipoMedioPago {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TipoMedioPagoSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 6. Se debe describir puntualmente el medio de pago utilizado")]
    [MinLength(3)]
    [MaxLength(100)]
    [XmlElement("MedioPagoOtros")]
    public string MedioPagoOtros {
        get;
        set;
    }

    /// <remarks/>
    [Description("Se deberá detallar el monto correspondiente al tipo de pago seleccionado. Se volverá obligatorio cuando se utilice más de un medio de pago.")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [XmlElement("TotalMedioPago")]
    public decimal TotalMedioPago {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool TotalMedioPagoSpecified {
        get;
        set;
    }
}

[GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
[Serializable()]
[DesignerCategory("code")]
[XmlType("TiqueteElectronicoInformacionReferencia", Namespace = "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico", AnonymousType = true)]
[DebuggerStepThrough()]
public class TiqueteElectronicoInformacionReferencia {
    
    /// <remarks/>
    [Description("Tipo de documento de referencia")]
    [Required(AllowEmptyStrings=true)]
    [XmlElement("TipoDocIR")]
    public TipoDocReferenciaType TipoDocIr {
        get;
        set;
    }

    /// <remarks/>
    [Description("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 10. Se debe describir puntualmente el tipo de documento utilizado")]
    [MinLength(5)]
    [MaxLength(100)]
    [XmlElement("TipoDocRefOTRO")]
    public string TipoDocRefOtro {
        get;
        set;
    }

    /// <remarks/>
    [Description("Clave numérica del comprobante electrónico o consecutivo del documento de referencia")]
    [MaxLength(50)]
    [XmlElement("Numero")]
    public string Numero {
        get;
        set;
    }

    /// <remarks/>
    [Description("Fecha de emisión del documento de referencia")]
    [Required(AllowEmptyStrings=true)]
    [XmlElement("FechaEmisionIR", DataType="dateTime")]
    public System.DateTime FechaEmisionIr {
        get;
        set;
    }

    /// <remarks/>
    [Description("Código de referencia. 01 Anula documento de referencia, 02 Corrige texto de documento de referencia, 04 Referencia a otro documento, 05 Sustituye comprobante provisional por contigencia, 99 Otros")]
    [XmlElement("Codigo")]
    public CodigoReferenciaType Codigo {
        get;
        set;
    }

    /// <remarks/>
    [XmlIgnore()]
    public bool CodigoSpecified {
        get;
        set;
    }

    /// <remarks/>
    [Description("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 9. Se debe describir puntualmente el código de referencia utilizado")]
    [MinLength(5)]
    [MaxLength(100)]
    [XmlElement("CodigoReferenciaOTRO")]
    public string CodigoReferenciaOtro {
        get;
        set;
    }

    /// <remarks/>
    [Description("Razón de referencia")]
    [MaxLength(180)]
    [XmlElement("Razon")]
    public string Razon {
        get;
        set;
    }
}

[GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
[Serializable()]
[DesignerCategory("code")]
[XmlType("TiqueteElectronicoOtros", Namespace = "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico", AnonymousType = true)]
[DebuggerStepThrough()]
public class TiqueteElectronicoOtros {
    
    [XmlIgnore()]
    private System.Collections.ObjectModel.Collection<TiqueteElectronicoOtrosOtroTexto> _otroTexto;
    
    [XmlIgnore()]
    private System.Collections.ObjectModel.Collection<TiqueteElectronicoOtrosOtroContenido> _otroContenido;
    
    /// <remarks/>
    [Description("Elemento opcional que se puede utilizar para almacenar texto.")]
    [XmlElement("OtroTexto")]
    public System.Collections.ObjectModel.Collection<TiqueteElectronicoOtrosOtroTexto> OtroTexto {
        get {
            return this._otroTexto;
        }
        private set {
            this._otroTexto = value;
        }
    }
    
    /// <remarks/>
    [XmlIgnore()]
    public bool OtroTextoSpecified {
        get {
            return (this.OtroTexto.Count != 0);
        }
    }
    
    public TiqueteElectronicoOtros() {
        this._otroTexto = new System.Collections.ObjectModel.Collection<TiqueteElectronicoOtrosOtroTexto>();
        this._otroContenido = new System.Collections.ObjectModel.Collection<TiqueteElectronicoOtrosOtroContenido>();
    }
    
    /// <remarks/>
    [Description("Elemento opcional que se puede utilizar para almacenar texto.")]
    [XmlElement("OtroContenido")]
    public System.Collections.ObjectModel.Collection<TiqueteElectronicoOtrosOtroContenido> OtroContenido {
        get {
            return this._otroContenido;
        }
        private set {
            this._otroContenido = value;
        }
    }
    
    /// <remarks/>
    [XmlIgnore()]
    public bool OtroContenidoSpecified {
        get {
            return (this.OtroContenido.Count != 0);
        }
    }
}

[GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
[Serializable()]
[DesignerCategory("code")]
[XmlType("TiqueteElectronicoOtrosOtroTexto", Namespace = "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")]
[DebuggerStepThrough()]
public class TiqueteElectronicoOtrosOtroTexto {
    
    /// <remarks/>
    [MaxLength(500)]
    [XmlText()]
    public string Value {
        get;
        set;
    }
    
    /// <remarks/>
    [Description("Código opcional para facilitar la identificación del elemento.")]
    [XmlAttribute("codigo")]
    public string Codigo {
        get;
        set;
    }
}

[GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
[Serializable()]
[DesignerCategory("code")]
[XmlType("TiqueteElectronicoOtrosOtroContenido", Namespace = "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")]
[DebuggerStepThrough()]
public class TiqueteElectronicoOtrosOtroContenido {
    
    /// <remarks/>
    [MaxLength(500)]
    [XmlText()]
    public string Value {
        get;
        set;
    }
    
    /// <remarks/>
    [Description("Código opcional para facilitar la identificación del elemento.")]
    [XmlAttribute("codigo")]
    public string Codigo {
        get;
        set;
    }
}
