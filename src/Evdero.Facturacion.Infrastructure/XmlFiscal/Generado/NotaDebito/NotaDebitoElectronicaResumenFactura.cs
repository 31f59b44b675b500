namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaDebito
{
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaResumenFactura", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica", AnonymousType=true)]
    public partial class NotaDebitoElectronicaResumenFactura {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<NotaDebitoElectronicaResumenFacturaTotalDesgloseImpuesto> _totalDesgloseImpuesto;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<NotaDebitoElectronicaResumenFacturaMedioPago> _medioPago;
        
        [System.Xml.Serialization.XmlElementAttribute("CodigoTipoMoneda")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public CodigoMonedaType CodigoTipoMoneda { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalServGravados")]
        [System.ComponentModel.Description("Total de los servicios gravados con IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalServGravados { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalServGravadosSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalServExentos")]
        [System.ComponentModel.Description("Total de los servicios exentos de IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalServExentos { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalServExentosSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalServExonerado")]
        [System.ComponentModel.Description("Total servicios exonerados del IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalServExonerado { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalServExoneradoSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalServNoSujeto")]
        [System.ComponentModel.Description("Este campo será de condición obligatoria, cuando se seleccionen códigos CAByS que correspondan a un servicio y el servicio sea No Sujeto de IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalServNoSujeto { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalServNoSujetoSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalMercanciasGravadas")]
        [System.ComponentModel.Description("Total mercancias gravadas con IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalMercanciasGravadas { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalMercanciasGravadasSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalMercanciasExentas")]
        [System.ComponentModel.Description("Total mercancias exentas de IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalMercanciasExentas { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalMercanciasExentasSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalMercExonerada")]
        [System.ComponentModel.Description("Total mercancías exoneradas del IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalMercExonerada { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalMercExoneradaSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalMercNoSujeta")]
        [System.ComponentModel.Description("Este campo será de condición obligatoria, cuando se seleccionen códigos CAByS que correspondan a una mercancía y la mercancía sea No Sujeta de IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalMercNoSujeta { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalMercNoSujetaSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalGravado")]
        [System.ComponentModel.Description("Total gravado. se obtiene de la suma del total servicios gravados con IVA + total mercancias gravadas con IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalGravado { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalGravadoSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalExento")]
        [System.ComponentModel.Description("Total Exento, se obtiene de la suma de los campos total servicios exentos IV mas total mercancias exentas IV")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalExento { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalExentoSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalExonerado")]
        [System.ComponentModel.Description("Se obtiene de la suma de los campos “total servicios exonerados de IVA” mas “total de mercancías exoneradas del IVA”.")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalExonerado { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalExoneradoSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalNoSujeto")]
        [System.ComponentModel.Description("Se obtiene de la suma de los campos “Total servicios No Sujetos de IVA” mas “Total mercancías No Sujetas de IVA”.")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalNoSujeto { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalNoSujetoSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalVenta")]
        [System.ComponentModel.Description("Se obtiene de la sumatoria de los campos “total gravado”, “total exento”, “Total Exonerado” y “Total No Sujeto”.")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal TotalVenta { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalDescuentos")]
        [System.ComponentModel.Description("Se obtiene de la suma de todos los campo de monto de descuento concedido")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalDescuentos { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalDescuentosSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalVentaNeta")]
        [System.ComponentModel.Description("Se obtiene de la resta de los campos total venta menos total descuento")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal TotalVentaNeta { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalDesgloseImpuesto")]
        [System.ComponentModel.Description("Tipo complejo que contiene los montos desglosados por impuesto cobrado en el comprobant" +
            "e electrónico.")]
        public Collection<NotaDebitoElectronicaResumenFacturaTotalDesgloseImpuesto> TotalDesgloseImpuesto {
            get {
                return this._totalDesgloseImpuesto;
            }
            private set {
                this._totalDesgloseImpuesto = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalDesgloseImpuestoSpecified {
            get {
                return TotalDesgloseImpuesto.Count != 0;
            }
        }
        
        public NotaDebitoElectronicaResumenFactura() {
            this._totalDesgloseImpuesto = new Collection<NotaDebitoElectronicaResumenFacturaTotalDesgloseImpuesto>();
            this._medioPago = new Collection<NotaDebitoElectronicaResumenFacturaMedioPago>();
        }

        [System.Xml.Serialization.XmlElementAttribute("TotalImpuesto")]
        [System.ComponentModel.Description("Se obtiene de la suma de todos campos monto del impuesto")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalImpuesto { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalImpuestoSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalImpAsumEmisorFabrica")]
        [System.ComponentModel.Description("Este campo es de condición obligatoria, cuando existen producto/servicio gravados con " +
            "algún impuesto en las líneas de detalle que sean asumidos por el emisor")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalImpAsumEmisorFabrica { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalImpAsumEmisorFabricaSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalIVADevuelto")]
        [System.ComponentModel.Description("IVA Devuelto")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalIvaDevuelto { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalIvaDevueltoSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalOtrosCargos")]
        [System.ComponentModel.Description("Total Otros Cargos")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalOtrosCargos { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalOtrosCargosSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("MedioPago")]
        public Collection<NotaDebitoElectronicaResumenFacturaMedioPago> MedioPago {
            get {
                return this._medioPago;
            }
            private set {
                this._medioPago = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MedioPagoSpecified {
            get {
                return MedioPago.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalComprobante")]
        [System.ComponentModel.Description("Se obtiene de la suma de los campos “total venta neta”, “monto total del impuesto” y " +
            "“total otros cargos” menos “total IVA devuelto”, en caso de contar con dichos ca" +
            "mpos.")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal TotalComprobante { get; set; }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaResumenFacturaTotalDesgloseImpuesto", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica", AnonymousType=true)]
    public partial class NotaDebitoElectronicaResumenFacturaTotalDesgloseImpuesto {
        
        [System.Xml.Serialization.XmlElementAttribute("Codigo")]
        [System.ComponentModel.Description("Indicará los códigos de impuesto registrados en las líneas de detalle.")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public CodigoImpuestoType Codigo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("CodigoTarifaIVA")]
        public CodigoTarifaIvaType CodigoTarifaIva { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoTarifaIvaSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalMontoImpuesto")]
        [System.ComponentModel.Description("Se obtiene de la sumatoria del monto por código de impuesto cobrado en el comproban" +
            "te electrónico")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal TotalMontoImpuesto { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaResumenFacturaMedioPago", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica", AnonymousType=true)]
    public partial class NotaDebitoElectronicaResumenFacturaMedioPago {
        
        [System.Xml.Serialization.XmlElementAttribute("TipoMedioPago")]
        [System.ComponentModel.Description("Corresponde al medio de pago empleado: 01 - Efectivo, 02 - Tarjeta, 03 - Cheque," +
            " 04 - Transferencia - depósito bancario, 05 - Recaudado por terceros, 06 - SINPE" +
            " MOVIL, 07 - Plataforma Digital, 99 - Otros")]
        public NotaDebitoElectronicaResumenFacturaMedioPagoTipoMedioPago TipoMedioPago { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoMedioPagoSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("MedioPagoOtros")]
        [System.ComponentModel.Description("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 6. Se debe des" +
            "cribir puntualmente el medio de pago utilizado")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        public string MedioPagoOtros { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TotalMedioPago")]
        [System.ComponentModel.Description("Se deberá detallar el monto correspondiente al tipo de pago seleccionado. Se volverá o" +
            "bligatorio cuando se utilice más de un medio de pago.")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TotalMedioPago { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalMedioPagoSpecified { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaInformacionReferencia", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica", AnonymousType=true)]
    public partial class NotaDebitoElectronicaInformacionReferencia {
        
        [System.Xml.Serialization.XmlElementAttribute("TipoDocIR")]
        [System.ComponentModel.Description("Tipo de documento de referencia")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public TipoDocReferenciaType TipoDocIr { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TipoDocRefOTRO")]
        [System.ComponentModel.Description("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 10. Se debe de" +
            "scribir puntualmente el tipo de documento utilizado")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        public string TipoDocRefOtro { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Numero")]
        [System.ComponentModel.Description("Clave numérica del comprobante electrónico o consecutivo del documento de referencia" +
            "")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(50)]
        public string Numero { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("FechaEmisionIR", DataType="dateTime")]
        [System.ComponentModel.Description("Fecha de emisión del documento de referencia")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.DateTime FechaEmisionIr { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Codigo")]
        [System.ComponentModel.Description("Código de referencia. 01 Anula documento de referencia, 02 Corrige texto de document" +
            "o de referencia, 04 Referencia a otro documento, 05 Sustituye comprobante provis" +
            "ional por contigencia, 99 Otros")]
        public CodigoReferenciaType Codigo { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("CodigoReferenciaOTRO")]
        [System.ComponentModel.Description("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 9. Se debe de" +
            "scribir puntualmente el código de referencia utilizado")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        public string CodigoReferenciaOtro { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Razon")]
        [System.ComponentModel.Description("Razón de referencia")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(180)]
        public string Razon { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaOtros", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica", AnonymousType=true)]
    public partial class NotaDebitoElectronicaOtros {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<NotaDebitoElectronicaOtrosOtroTexto> _otroTexto;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<NotaDebitoElectronicaOtrosOtroContenido> _otroContenido;
        
        [System.Xml.Serialization.XmlElementAttribute("OtroTexto")]
        [System.ComponentModel.Description("Elemento opcional que se puede utilizar para almacenar texto.")]
        public Collection<NotaDebitoElectronicaOtrosOtroTexto> OtroTexto {
            get {
                return this._otroTexto;
            }
            private set {
                this._otroTexto = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtroTextoSpecified {
            get {
                return OtroTexto.Count != 0;
            }
        }
        
        public NotaDebitoElectronicaOtros() {
            this._otroTexto = new Collection<NotaDebitoElectronicaOtrosOtroTexto>();
            this._otroContenido = new Collection<NotaDebitoElectronicaOtrosOtroContenido>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OtroContenido")]
        [System.ComponentModel.Description("Elemento opcional que se puede utilizar para almacenar texto.")]
        public Collection<NotaDebitoElectronicaOtrosOtroContenido> OtroContenido {
            get {
                return this._otroContenido;
            }
            private set {
                this._otroContenido = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtroContenidoSpecified {
            get {
                return OtroContenido.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaOtrosOtroTexto", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
        "")]
    public partial class NotaDebitoElectronicaOtrosOtroTexto {
        
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(500)]
        public string Value { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("codigo")]
        [System.ComponentModel.Description("Código opcional para facilitar la identificación del elemento.")]
        public string Codigo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaOtrosOtroContenido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
        "")]
    public partial class NotaDebitoElectronicaOtrosOtroContenido {
        
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(500)]
        public string Value { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("codigo")]
        [System.ComponentModel.Description("Código opcional para facilitar la identificación del elemento.")]
        public string Codigo { get; set; }
    }
}
