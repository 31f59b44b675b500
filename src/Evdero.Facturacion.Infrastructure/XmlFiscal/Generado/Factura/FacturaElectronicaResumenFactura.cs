#pragma warning disable 1591

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FacturaElectronicaResumenFactura", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica", AnonymousType=true)]
    public class FacturaElectronicaResumenFactura
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<FacturaElectronicaResumenFacturaTotalDesgloseImpuesto> _totalDesgloseImpuesto;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<FacturaElectronicaResumenFacturaMedioPago> _medioPago;
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoTipoMoneda")]
        public CodigoMonedaType CodigoTipoMoneda { get; set; }
        
        /// <summary>
        /// Total de los servicios gravados con IVA
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Total de los servicios gravados con IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalServGravados")]
        public decimal TotalServGravados { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalServGravadosSpecified { get; set; }
        
        /// <summary>
        /// Total de los servicios exentos de IVA
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Total de los servicios exentos de IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalServExentos")]
        public decimal TotalServExentos { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalServExentosSpecified { get; set; }
        
        /// <summary>
        /// Total servicios exonerados del IVA
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Total servicios exonerados del IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalServExonerado")]
        public decimal TotalServExonerado { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalServExoneradoSpecified { get; set; }
        
        /// <summary>
        /// Este campo será de condición obligatoria, cuando se seleccionen códigos CAByS que correspondan a un servicio y el servicio sea No Sujeto de IVA
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando se seleccionen códigos CAByS que corre" +
            "spondan a un servicio y el servicio sea No Sujeto de IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalServNoSujeto")]
        public decimal TotalServNoSujeto { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalServNoSujetoSpecified { get; set; }
        
        /// <summary>
        /// Total mercancias gravadas con IVA
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Total mercancias gravadas con IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalMercanciasGravadas")]
        public decimal TotalMercanciasGravadas { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalMercanciasGravadasSpecified { get; set; }
        
        /// <summary>
        /// Total mercancias exentas de IVA
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Total mercancias exentas de IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalMercanciasExentas")]
        public decimal TotalMercanciasExentas { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalMercanciasExentasSpecified { get; set; }
        
        /// <summary>
        /// Total mercancías exoneradas del IVA
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Total mercancías exoneradas del IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalMercExonerada")]
        public decimal TotalMercExonerada { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalMercExoneradaSpecified { get; set; }
        
        /// <summary>
        /// Este campo será de condición obligatoria, cuando se seleccionen códigos CAByS que correspondan a una mercancía y la mercancía sea No Sujeta de IVA
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando se seleccionen códigos CAByS que corre" +
            "spondan a una mercancía y la mercancía sea No Sujeta de IVA")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalMercNoSujeta")]
        public decimal TotalMercNoSujeta { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalMercNoSujetaSpecified { get; set; }
        
        /// <summary>
        /// Total gravado. se obtiene de la suma del total servicios gravados con IV + total mercancias gravadas con IV
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Total gravado. se obtiene de la suma del total servicios gravados con IV + total mercan" +
            "cias gravadas con IV")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalGravado")]
        public decimal TotalGravado { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalGravadoSpecified { get; set; }
        
        /// <summary>
        /// Total Exento, se obtiene de la suma de los campos total servicios exentos IV mas total mercancias exentas IV
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Total Exento, se obtiene de la suma de los campos total servicios exentos IV mas total" +
            " mercancias exentas IV")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalExento")]
        public decimal TotalExento { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalExentoSpecified { get; set; }
        
        /// <summary>
        /// Se obtiene de la suma de los campos &quot;total servicios exonerados de IVA&quot; mas &quot;total de mercancías exoneradas del IVA&quot;.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Se obtiene de la suma de los campos \"total servicios exonerados de IVA\" mas \"total de m" +
            "ercancías exoneradas del IVA\".")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalExonerado")]
        public decimal TotalExonerado { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalExoneradoSpecified { get; set; }
        
        /// <summary>
        /// Se obtiene de la suma de los campos &quot;Total servicios No Sujetos de IVA&quot; mas &quot;Total mercancías No Sujetas de IVA&quot;.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Se obtiene de la suma de los campos \"Total servicios No Sujetos de IVA\" mas \"Total mercan" +
            "cías No Sujetas de IVA\".")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalNoSujeto")]
        public decimal TotalNoSujeto { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalNoSujetoSpecified { get; set; }
        
        /// <summary>
        /// Se obtiene de la sumatoria de los campos “total gravado”, “total exento”, “Total Exonerado” y “Total No Sujeto
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Se obtiene de la sumatoria de los campos “total gravado”, “total exento”, “Total E" +
            "xonerado” y “Total No Sujeto")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("TotalVenta")]
        public decimal TotalVenta { get; set; }
        
        /// <summary>
        /// Se obtiene de la suma de todos los campo de monto de descuento concedido
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Se obtiene de la suma de todos los campo de monto de descuento concedido")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalDescuentos")]
        public decimal TotalDescuentos { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalDescuentosSpecified { get; set; }
        
        /// <summary>
        /// Se obtiene de la resta de los campos total venta menos total descuento
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Se obtiene de la resta de los campos total venta menos total descuento")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("TotalVentaNeta")]
        public decimal TotalVentaNeta { get; set; }
        
        /// <summary>
        /// Tipo complejo que contiene los montos desglosados por impuesto cobrado en el comprobante electrónico.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Tipo complejo que contiene los montos desglosados por impuesto cobrado en el comprobant" +
            "e electrónico.")]
        [System.Xml.Serialization.XmlElementAttribute("TotalDesgloseImpuesto")]
        public System.Collections.ObjectModel.Collection<FacturaElectronicaResumenFacturaTotalDesgloseImpuesto> TotalDesgloseImpuesto {
            get {
                return this._totalDesgloseImpuesto;
            }
            private set {
                this._totalDesgloseImpuesto = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalDesgloseImpuestoSpecified {
            get {
                return (TotalDesgloseImpuesto.Count != 0);
            }
        }

        public FacturaElectronicaResumenFactura()
        {
            this._totalDesgloseImpuesto = new System.Collections.ObjectModel.Collection<FacturaElectronicaResumenFacturaTotalDesgloseImpuesto>();
            this._medioPago = new System.Collections.ObjectModel.Collection<FacturaElectronicaResumenFacturaMedioPago>();
        }
        
        /// <summary>
        /// Se obtiene de la suma de todos campos monto del impuesto
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Se obtiene de la suma de todos campos monto del impuesto")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalImpuesto")]
        public decimal TotalImpuesto { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalImpuestoSpecified { get; set; }
        
        /// <summary>
        /// Este campo es de condición obligatoria, cuando existen producto/servicio gravados con algún impuesto en las líneas de detalle que sean asumidos por el emisor
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando existen producto/servicio gravados con" +
            " algún impuesto en las líneas de detalle que sean asumidos por el emisor")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalImpAsumEmisorFabrica")]
        public decimal TotalImpAsumEmisorFabrica { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalImpAsumEmisorFabricaSpecified { get; set; }
        
        /// <summary>
        /// IVA Devuelto
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("IVA Devuelto")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalIVADevuelto")]
        public decimal TotalIvaDevuelto { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalIvaDevueltoSpecified { get; set; }
        
        /// <summary>
        /// Total Otros Cargos
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Total Otros Cargos")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalOtrosCargos")]
        public decimal TotalOtrosCargos { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalOtrosCargosSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MedioPago")]
        public System.Collections.ObjectModel.Collection<FacturaElectronicaResumenFacturaMedioPago> MedioPago {
            get {
                return this._medioPago;
            }
            private set {
                this._medioPago = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MedioPagoSpecified {
            get {
                return (MedioPago.Count != 0);
            }
        }
        
        /// <summary>
        /// Se obtiene de la suma de los campos &quot;total venta neta&quot;, &quot;monto total del impuesto&quot; y &quot;total otros cargos&quot; menos &quot;total IVA devuelto&quot;, en caso de contar con dichos campos.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Se obtiene de la suma de los campos \"total venta neta\", \"monto total del impuesto\" y " +
            "\"total otros cargos\" menos \"total IVA devuelto\", en caso de contar con dichos campo" +
            "s.")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("TotalComprobante")]
        public decimal TotalComprobante { get; set; }
    }
}

#pragma warning restore 1591
