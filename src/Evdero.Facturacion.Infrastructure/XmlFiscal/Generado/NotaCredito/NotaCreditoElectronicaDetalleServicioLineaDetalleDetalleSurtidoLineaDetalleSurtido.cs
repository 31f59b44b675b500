namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectr" +
        "onica")]
    public class NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido {
        
        private NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtidoTipoSurtido tipoSurtidoField;
        
        private string codigoSurtidoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TipoSurtido")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtidoTipoSurtido TipoSurtido {
            get {
                return this.tipoSurtidoField;
            }
            set {
                this.tipoSurtidoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CodigoSurtido")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
        public string CodigoSurtido {
            get {
                return this.codigoSurtidoField;
            }
            set {
                this.codigoSurtidoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectr" +
        "onica")]
    public class NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido {
        
        private decimal montoDescuentoSurtidoField;

        private CodigoDescuentoType codigoDescuentoSurtidoField;
        
        private string descuentoSurtidoOtrosField;
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Validación: Se deberá incluir un valor igual o menor al del \"Monto total componente surtido\"")]
        [System.Xml.Serialization.XmlElementAttribute("MontoDescuentoSurtido")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public decimal MontoDescuentoSurtido {
            get {
                return this.montoDescuentoSurtidoField;
            }
            set {
                this.montoDescuentoSurtidoField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando se incluya información en el campo \"Monto de descuentos concedidos al componente de surtido")]
        [System.Xml.Serialization.XmlElementAttribute("CodigoDescuentoSurtido")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        public CodigoDescuentoType CodigoDescuentoSurtido
        {
            get
            {
                return this.codigoDescuentoSurtidoField;
            }
            set
            {
                this.codigoDescuentoSurtidoField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando se utilice el código 99 de la Nota 20 Validación: En caso de utilizarse el código 99, se verificará que este campo se encuentre en el comprobante, caso contrario se rechazará. Además, deberá contener mínimo 3 caracteres y un máximo de 80")]
        [System.Xml.Serialization.XmlElementAttribute("DescuentoSurtidoOtros")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
        public string DescuentoSurtidoOtros {
            get {
                return this.descuentoSurtidoOtrosField;
            }
            set {
                this.descuentoSurtidoOtrosField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectr" +
        "onica")]
    public class NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido {
        
        private CodigoImpuestoType codigoImpuestoSurtidoField;

        private string codigoImpuestoOTROSurtidoField;

        private CodigoTarifaIvaType codigoTarifaIVASurtidoField;

        private bool codigoTarifaIVASurtidoFieldSpecified;

        private decimal tarifaSurtidoField;
        
        private bool tarifaSurtidoFieldSpecified;

        private NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtidoDatosImpuestoEspecificoSurtido datosImpuestoEspecificoSurtidoField;

        private decimal montoImpuestoSurtidoField;
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Ver nota 8. Es un campo fijo de dos posiciones. Al utilizar el código de Naturaleza del Descuento 01 correspondiente a \"Regalías\" o 03 de \"Bonificaciones\" y el código de impuesto 01, se debe utilizar para el cálculo del impuesto el campo denominado \"Monto total componente de surtido\" y la \"Tarifa del Impuesto al Valor Agregado para componente de surtido\" Validación: Se verificará el cumplimiento de la nota 8")]
        [System.Xml.Serialization.XmlElementAttribute("CodigoImpuestoSurtido")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public CodigoImpuestoType CodigoImpuestoSurtido {
            get {
                return this.codigoImpuestoSurtidoField;
            }
            set {
                this.codigoImpuestoSurtidoField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de \"Otros\" de la nota 8. Se debe describir puntualmente el impuesto utilizado. Validación: Deberá contener mínimo 5 caracteres y un máximo de 100")]
        [System.Xml.Serialization.XmlElementAttribute("CodigoImpuestoOTROSurtido")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        public string CodigoImpuestoOtroSurtido
        {
            get
            {
                return this.codigoImpuestoOTROSurtidoField;
            }
            set
            {
                this.codigoImpuestoOTROSurtidoField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Se convierte en obligatorio cuando se usa el código 01 de impuestos de surtido Validación: Se verificará el cumplimiento de nota 8.1. cuando se utilice el código 01 de campo código del impuesto.")]
        [System.Xml.Serialization.XmlElementAttribute("CodigoTarifaIVASurtido")]
        public CodigoTarifaIvaType CodigoTarifaIvaSurtido
        {
            get
            {
                return this.codigoTarifaIVASurtidoField;
            }
            set
            {
                this.codigoTarifaIVASurtidoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoTarifaIvaSurtidoSpecified
        {
            get
            {
                return this.codigoTarifaIVASurtidoFieldSpecified;
            }
            set
            {
                this.codigoTarifaIVASurtidoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando el componente este gravado con alguna tarifa de impuesto, según corresponda. Debe de expresarse el porcentaje como número entero (Ejemplo: la tarifa del 13% se debe de reflejar como 13, la tarifa del 1% como 1, o bien la tarifa del 0.5% como 0.5)")]
        [System.Xml.Serialization.XmlElementAttribute("TarifaSurtido")]
        public decimal TarifaSurtido {
            get {
                return this.tarifaSurtidoField;
            }
            set {
                this.tarifaSurtidoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TarifaSurtidoSpecified
        {
            get
            {
                return this.tarifaSurtidoFieldSpecified;
            }
            set
            {
                this.tarifaSurtidoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Datos para Impuestos Específicos para componente de surtido")]
        [System.Xml.Serialization.XmlElementAttribute("DatosImpuestoEspecificoSurtido")]
        public NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtidoDatosImpuestoEspecificoSurtido DatosImpuestoEspecificoSurtido
        {
            get
            {
                return this.datosImpuestoEspecificoSurtidoField;
            }
            set
            {
                this.datosImpuestoEspecificoSurtidoField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando el componente este gravado con algún impuesto. Es un número decimal compuesto por 13 enteros y 5 decimales")]
        [System.Xml.Serialization.XmlElementAttribute("MontoImpuestoSurtido")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public decimal MontoImpuestoSurtido {
            get {
                return this.montoImpuestoSurtidoField;
            }
            set {
                this.montoImpuestoSurtidoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtidoDatosImpuestoEspecificoSurtido", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectr" +
        "onica")]
    public class NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtidoDatosImpuestoEspecificoSurtido {
        
        private decimal cantidadUnidadMedidaSurtidoField;
        
        private decimal porcentajeSurtidoField;
        
        private bool porcentajeSurtidoFieldSpecified;
        
        private decimal proporcionSurtidoField;
        
        private bool proporcionSurtidoFieldSpecified;
        
        private decimal volumenUnidadConsumoSurtidoField;
        
        private bool volumenUnidadConsumoSurtidoFieldSpecified;

        private decimal impuestoUnidadSurtidoField;
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Cantidad de la unidad de medida a utilizar para componente de surtido. Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 04, 05 y 06 de la nota 8")]
        [System.Xml.Serialization.XmlElementAttribute("CantidadUnidadMedidaSurtido")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public decimal CantidadUnidadMedidaSurtido {
            get {
                return this.cantidadUnidadMedidaSurtidoField;
            }
            set {
                this.cantidadUnidadMedidaSurtidoField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Porcentaje en componente de surtido. Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8. Debe de expresarse el porcentaje como número entero (Ejemplo: la tarifa del 13% se debe de reflejar como 13, la tarifa del 1% como 1, o bien la tarifa del 0.5% como 0.5)")]
        [System.Xml.Serialization.XmlElementAttribute("PorcentajeSurtido")]
        public decimal PorcentajeSurtido {
            get {
                return this.porcentajeSurtidoField;
            }
            set {
                this.porcentajeSurtidoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PorcentajeSurtidoSpecified
        {
            get
            {
                return this.porcentajeSurtidoFieldSpecified;
            }
            set
            {
                this.porcentajeSurtidoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8 Este campo se obtiene de multiplicar la \"Cantidad de la unidad de medida a utilizar\" por el \"Porcentaje\"")]
        [System.Xml.Serialization.XmlElementAttribute("ProporcionSurtido")]
        public decimal ProporcionSurtido {
            get {
                return this.proporcionSurtidoField;
            }
            set {
                this.proporcionSurtidoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProporcionSurtidoSpecified
        {
            get
            {
                return this.proporcionSurtidoFieldSpecified;
            }
            set
            {
                this.proporcionSurtidoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Volumen por Unidad de Consumo componente de surtido. Este campo es de condición obligatoria, cuando se utilice el código de impuesto 05 de la nota 8")]
        [System.Xml.Serialization.XmlElementAttribute("VolumenUnidadConsumoSurtido")]
        public decimal VolumenUnidadConsumoSurtido {
            get {
                return this.volumenUnidadConsumoSurtidoField;
            }
            set {
                this.volumenUnidadConsumoSurtidoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VolumenUnidadConsumoSurtidoSpecified
        {
            get
            {
                return this.volumenUnidadConsumoSurtidoFieldSpecified;
            }
            set
            {
                this.volumenUnidadConsumoSurtidoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 04, 05 y 06 de la nota 8")]
        [System.Xml.Serialization.XmlElementAttribute("ImpuestoUnidadSurtido")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public decimal ImpuestoUnidadSurtido {
            get {
                return this.impuestoUnidadSurtidoField;
            }
            set {
                this.impuestoUnidadSurtidoField = value;
            }
        }
    }
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.Xml.Serialization.XmlType("NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido", AnonymousType = true, Namespace = "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    public class NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido
    {
        private System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido> codigoComercialSurtidoField;

        private System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido> descuentoSurtidoField;

        private System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido> impuestoSurtidoField;

        /// <remarks/>
        [System.ComponentModel.Description("Código de Producto /Servicio componente de Surtido")]
        [System.Xml.Serialization.XmlElement("CodigoCABYSSurtido")]
        [System.ComponentModel.DataAnnotations.MinLength(13)]
        [System.ComponentModel.DataAnnotations.MaxLength(13)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = false)]
        public string CodigoCabysSurtido { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("CodigoComercialSurtido")]
        public System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido> CodigoComercialSurtido
        {
            get
            {
                return this.codigoComercialSurtidoField;
            }
            private set
            {
                this.codigoComercialSurtidoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool CodigoComercialSurtidoSpecified => CodigoComercialSurtido.Count != 0;
        public NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido()
        {
            codigoComercialSurtidoField = new System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido>();
            descuentoSurtidoField = new System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido>();
            impuestoSurtidoField = new System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido>();
        }

        /// <remarks/>
        [System.ComponentModel.Description("Es un número decimal compuesto por 13 enteros y 3 decimales.")]
        [System.Xml.Serialization.XmlElement("CantidadSurtido")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public decimal CantidadSurtido { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("UnidadMedidaSurtido")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoUnidadMedidaSurtido UnidadMedidaSurtido { get; set; }

        /// <remarks/>
        [System.ComponentModel.Description("Nodo utilizado para indicar una unidad de medida que nace del propio giro comercial del establecimiento, no es una cantidad estandarizada de una determinada magnitud física, definida y adoptada por convención o por ley ejemplo: \"1 Tarima\"")]
        [System.Xml.Serialization.XmlElement("UnidadMedidaComercialSurtido")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public string UnidadMedidaComercialSurtido { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("DetalleSurtido")]
        [System.ComponentModel.DataAnnotations.MinLength(3)]
        [System.ComponentModel.DataAnnotations.MaxLength(200)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = false)]
        public string DetalleSurtido { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("PrecioUnitarioSurtido")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public decimal PrecioUnitarioSurtido { get; set; }

        /// <remarks/>
        [System.ComponentModel.Description("Se obtiene de la multiplicación del campo \"Cantidad componente de surtido\" por el campo \"Precio unitario componente de surtido\".")]
        [System.Xml.Serialization.XmlElement("MontoTotalSurtido")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public decimal MontoTotalSurtido { get; set; }

        /// <remarks/>
        [System.ComponentModel.Description("Se puede incluir un máximo de 5 repeticiones de descuentos, cada descuento adicional se calcula sobre la base menos el descuento anterior.")]
        [System.Xml.Serialization.XmlElement("DescuentoSurtido")]
        public System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido> DescuentoSurtido
        {
            get
            {
                return this.descuentoSurtidoField;
            }
            private set
            {
                this.descuentoSurtidoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool DescuentoSurtidoSpecified => DescuentoSurtido.Count != 0;
        /// <remarks/>
        [System.ComponentModel.Description("Se obtiene de la resta del campo \"Monto total componente surtido\" menos \"Monto de descuentos concedidos al componente de surtido\"")]
        [System.Xml.Serialization.XmlElement("SubTotalSurtido")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public decimal SubTotalSurtido { get; set; }

        /// <remarks/>
        [System.ComponentModel.Description("En este campo se indicará si el Impuesto al Valor Agregado fue cobrado a nivel de fábrica, por lo que deberá ser utilizado únicamente por los obligados tributarios a realizar el pago de esta forma. Se convierte en obligatorio cuando el IVA se cobra o se cobró a nivel de fábrica. Al hacer uso del presente campo el producto se entenderá exento para el código 02, por lo cual no deberá llenar el subnodo de impuestos para el cálculo del IVA. ▪Para el código 01 el emisor puede separar los impuestos que está cobrando en la fábrica.")]
        [System.Xml.Serialization.XmlElement("IVACobradoFabricaSurtido")]
        public NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoIvaCobradoFabricaSurtido IvaCobradoFabricaSurtido { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool IvaCobradoFabricaSurtidoSpecified { get; set; }

        /// <remarks/>
        [System.ComponentModel.Description("Este campo será de condición obligatoria, cuando el producto este gravado con algún impuesto. Se obtiene de la suma entre el campo \"Subtotal componente del surtido\", más el impuesto selectivo de consumo (02), el Impuesto específico de Bebidas Alcohólicas (04) y el Impuesto Específico sobre las bebidas envasadas sin contenido alcohólico y jabones de tocador (05), cuando corresponda. Este campo se podrá editar cuando se seleccione en el campo \"IVA cobrado a nivel de fábrica\" el Código 01 o en el campo de \"Código del impuesto\" el código 07. Validación: En caso de utilizarse el código 01, en el campo de IVA cobrado a nivel de fábrica, se verificará que este campo se encuentre en el comprobante, caso contrario se rechazará. Además, se deberá incluir un valor mayor a \"cero\".")]
        [System.Xml.Serialization.XmlElement("BaseImponibleSurtido")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public decimal BaseImponibleSurtido { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ImpuestoSurtido")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Collections.ObjectModel.Collection<NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido> ImpuestoSurtido
        {
            get
            {
                return this.impuestoSurtidoField;
            }
            private set
            {
                this.impuestoSurtidoField = value;
            }
        }
    }
}
