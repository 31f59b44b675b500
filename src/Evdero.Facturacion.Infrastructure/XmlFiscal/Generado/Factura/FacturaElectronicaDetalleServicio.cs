namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura {
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FacturaElectronicaDetalleServicio", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica" +
        "", AnonymousType=true)]
    public class FacturaElectronicaDetalleServicio {
        [System.Xml.Serialization.XmlElementAttribute("LineaDetalle")]
        [System.ComponentModel.Description("Cada línea del detalle de la mercancia o servicio prestado.")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalle> LineaDetalle {
            get => _lineaDetalle;
            private set => _lineaDetalle = value;
        }

        public FacturaElectronicaDetalleServicio() {
            _lineaDetalle = new System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalle>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalle> _lineaDetalle;
    }
        

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FacturaElectronicaDetalleServicioLineaDetalle", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica" +
        "", AnonymousType=true)]
    public class FacturaElectronicaDetalleServicioLineaDetalle {

        [System.Xml.Serialization.XmlElementAttribute("NumeroLinea")]
        [System.ComponentModel.Description("Número de línea del detalle")]
        [System.ComponentModel.DataAnnotations.Range(typeof(ushort), "1", "1000")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public ushort NumeroLinea {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CodigoCABYS")]
        [System.ComponentModel.Description("Código de Producto/servicio")]
        [System.ComponentModel.DataAnnotations.MinLength(13)]
        [System.ComponentModel.DataAnnotations.MaxLength(13)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false)]
        public string CodigoCabys {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CodigoComercial")]
        public System.Collections.ObjectModel.Collection<CodigoType> CodigoComercial {
            get => _codigoComercial;
            private set => _codigoComercial = value;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoComercialSpecified {
            get => CodigoComercial.Count != 0;
        }

        [System.Xml.Serialization.XmlElementAttribute("Cantidad")]
        [System.ComponentModel.Description("Cantidad")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal Cantidad {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UnidadMedida")]
        [System.ComponentModel.Description("Unidad de medida")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public UnidadMedidaType UnidadMedida {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TipoTransaccion")]
        [System.ComponentModel.Description("Este campo se utilizará para identificar el tipo de transacción que se realizará" +
            ".")]
        public FacturaElectronicaDetalleServicioLineaDetalleTipoTransaccion TipoTransaccion {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoTransaccionSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("UnidadMedidaComercial")]
        [System.ComponentModel.Description("Unidad de medida comercial")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public string UnidadMedidaComercial {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Detalle")]
        [System.ComponentModel.Description("Detalle de la mercancia transferida o servicio prestado")]
        [System.ComponentModel.DataAnnotations.MinLength(3)]
        [System.ComponentModel.DataAnnotations.MaxLength(200)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false)]
        public string Detalle {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumeroVINoSerie")]
        [System.ComponentModel.Description("Número de VIN o Serie del medio de transporte")]
        public System.Collections.ObjectModel.Collection<string> NumeroViNoSerie {
            get => _numeroViNoSerie;
            private set => _numeroViNoSerie = value;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumeroViNoSerieSpecified {
            get => NumeroViNoSerie.Count != 0;
        }

        [System.Xml.Serialization.XmlElementAttribute("RegistroMedicamento")]
        [System.ComponentModel.Description("Se refiere al respectivo número de registro del Ministerio de Salud")]
        [System.ComponentModel.DataAnnotations.MaxLength(100)]
        public string RegistroMedicamento {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FormaFarmaceutica")]
        [System.ComponentModel.Description("Código de la presentación del medicamento.")]
        [System.ComponentModel.DataAnnotations.MaxLength(3)]
        public string FormaFarmaceutica {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("DetalleSurtido")]
        [System.Xml.Serialization.XmlArrayItemAttribute("LineaDetalleSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica" +
            "")]
        [System.ComponentModel.Description("Tipo complejo que representa cada línea del detalle de los componentes de un s" +
            "urtido, paquete o combinación de productos. Se debe utilizar exclusivamente cuan" +
            "do en la línea de detalle se está facturando un paquete, surtido o combo, entend" +
            "ido como la combinación de más de dos productos con diferentes códigos de produc" +
            "to/servicio.")]
        public System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> DetalleSurtido {
            get => _detalleSurtido;
            private set => _detalleSurtido = value;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DetalleSurtidoSpecified {
            get => DetalleSurtido.Count != 0;
        }

        [System.Xml.Serialization.XmlElementAttribute("PrecioUnitario")]
        [System.ComponentModel.Description("Precio Unitario")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal PrecioUnitario {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MontoTotal")]
        [System.ComponentModel.Description("Se obtiene de multiplicar el campo cantidad por el campo precio unitario")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal MontoTotal {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Descuento")]
        public System.Collections.ObjectModel.Collection<DescuentoType> Descuento {
            get => _descuento;
            private set => _descuento = value;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DescuentoSpecified {
            get => Descuento.Count != 0;
        }

        [System.Xml.Serialization.XmlElementAttribute("SubTotal")]
        [System.ComponentModel.Description("Se obtiene de la resta del campo monto total menos monto de descuento concedido")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal SubTotal {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IVACobradoFabrica")]
        [System.ComponentModel.Description("En este campo se indicará si el Impuesto al Valor Agregado fue cobrado a nivel de" +
            " fábrica, por lo que deberá ser utilizado únicamente por los obligados tributari" +
            "os a realizar el pago de esta forma. Se convierte en obligatorio cuando el IVA s" +
            "e cobra o se cobró a nivel de fábrica. Al hacer uso del presente campo el produc" +
            "to s" +
            "e entenderá exento para el código 02, por lo cual no deberá llenar el subnodo de" +
            " impuestos para el cálculo del IVA. " +
            "Para el código 01 el emisor puede separar los impuestos que está cobrando en la " +
            "fábrica.")]
        public FacturaElectronicaDetalleServicioLineaDetalleIvaCobradoFabrica IvaCobradoFabrica {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IvaCobradoFabricaSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("BaseImponible")]
        [System.ComponentModel.Description("Este campo será de condición obligatoria, cuando el producto/ servicio este gra" +
            "vado con algún impuesto. Se obtiene de la suma entre el campo \"Subtotal\", más e" +
            "l impuesto selectivo de consumo (02), el Impuesto específico de Bebidas Alcohóli" +
            "cas (04), el Impuesto Específico sobre las bebidas envasadas sin contenido alcoh" +
            "ólico y jabones de tocador (05) y el impuesto al cemento (12), cuando correspond" +
            "a. Este campo se podrá editar cuando se seleccione en el campo \"IVA cobrado a ni" +
            "vel de fábrica\" el Código 01 o en el campo de \"Código del impuesto\" el código 0" +
            "7.")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal BaseImponible {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Impuesto")]
        [System.ComponentModel.Description("Cuando el producto o servicio este gravado con algún impuesto se debe indicar c" +
            "ada uno de ellos.")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.ObjectModel.Collection<ImpuestoType> Impuesto {
            get => _impuesto;
            private set => _impuesto = value;
        }

        [System.Xml.Serialization.XmlElementAttribute("ImpuestoAsumidoEmisorFabrica")]
        [System.ComponentModel.Description("Impuestos Asumidos por el Emisor o cobrado a Nivel de Fábrica")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal ImpuestoAsumidoEmisorFabrica {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ImpuestoNeto")]
        [System.ComponentModel.Description("Este monto se obtiene al restar el campo “Monto del Impuesto” menos “Monto del" +
            " Impuesto Exonerado” o el campo “Impuestos Asumidos por el Emisor o cobrado a Ni" +
            "vel de Fábrica” cuando correspond" +
            "a")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal ImpuestoNeto {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MontoTotalLinea")]
        [System.ComponentModel.Description("Se calcula de la siguiente manera: se obtiene de la sumatoria de los campos “Subto" +
            "tal”, “Impuesto Neto”.")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal MontoTotalLinea {
            get;
            set;
        }

        public FacturaElectronicaDetalleServicioLineaDetalle() {
            _codigoComercial = new System.Collections.ObjectModel.Collection<CodigoType>();
            _numeroViNoSerie = new System.Collections.ObjectModel.Collection<string>();
            _detalleSurtido = new System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido>();
            _descuento = new System.Collections.ObjectModel.Collection<DescuentoType>();
            _impuesto = new System.Collections.ObjectModel.Collection<ImpuestoType>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodigoType> _codigoComercial;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]        
        private System.Collections.ObjectModel.Collection<string> _numeroViNoSerie;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> _detalleSurtido;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DescuentoType> _descuento;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImpuestoType> _impuesto;
    }
        
        
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica" +
        "", AnonymousType=true)]
    public class FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtido {
        [System.Xml.Serialization.XmlElementAttribute("LineaDetalleSurtido")]
        [System.ComponentModel.Description("Tipo complejo que representa cada línea del detalle del surtido")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> LineaDetalleSurtido {
            get => _lineaDetalleSurtido;
            private set => _lineaDetalleSurtido = value;
        }

        public FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtido() {
            _lineaDetalleSurtido = new System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> _lineaDetalleSurtido;
    }
        
        
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica" +
        "", AnonymousType=true)]
    public class FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido {
        [System.Xml.Serialization.XmlElementAttribute("CodigoCABYSSurtido")]
        [System.ComponentModel.Description("Código de Producto /Servicio componente de Surtido")]
        [System.ComponentModel.DataAnnotations.MinLength(13)]
        [System.ComponentModel.DataAnnotations.MaxLength(13)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false)]
        public string CodigoCabysSurtido {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CodigoComercialSurtido")]
        public System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido> CodigoComercialSurtido {
            get => _codigoComercialSurtido;
            private set => _codigoComercialSurtido = value;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoComercialSurtidoSpecified {
            get => CodigoComercialSurtido.Count != 0;
        }

        [System.Xml.Serialization.XmlElementAttribute("CantidadSurtido")]
        [System.ComponentModel.Description("Es un número decimal compuesto por 13 enteros y 3 decimales.")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal CantidadSurtido {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UnidadMedidaSurtido")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoUnidadMedidaSurtido UnidadMedidaSurtido {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UnidadMedidaComercialSurtido")]
        [System.ComponentModel.Description("Nodo utilizado para indicar una unidad de medida que nace del propio giro comerci" +
            "al del establecimiento, no es una cantidad estandarizada de una determinada magn" +
            "itud física, definida y adoptada por convención o por ley ejemplo: \"1 Tarima\"")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public string UnidadMedidaComercialSurtido {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DetalleSurtido")]
        [System.ComponentModel.Description("Detalle de la mercancía transferida o servicio prestado incluido en el surtido")]
        [System.ComponentModel.DataAnnotations.MinLength(3)]
        [System.ComponentModel.DataAnnotations.MaxLength(200)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false)]
        public string DetalleSurtido {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PrecioUnitarioSurtido")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal PrecioUnitarioSurtido {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MontoTotalSurtido")]
        [System.ComponentModel.Description("Se obtiene de la multiplicación del campo \"Cantidad componente de surtido\" por el" +
            " campo \"Precio unitario componente de surtido\".")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal MontoTotalSurtido {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DescuentoSurtido")]
        [System.ComponentModel.Description("Se puede incluir un máximo de 5 repeticiones de descuentos, cada descuento adicio" +
            "nal se calcula sobre la base menos el descuento anterior.")]
        public System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido> DescuentoSurtido {
            get => _descuentoSurtido;
            private set => _descuentoSurtido = value;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DescuentoSurtidoSpecified {
            get => DescuentoSurtido.Count != 0;
        }

        [System.Xml.Serialization.XmlElementAttribute("SubTotalSurtido")]
        [System.ComponentModel.Description("Se obtiene de la resta del campo \"Monto total componente surtido\" menos \"Monto " +
            "de descuentos concedidos al componente de surtido\"")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal SubTotalSurtido {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IVACobradoFabricaSurtido")]
        [System.ComponentModel.Description("En este campo se indicará si el Impuesto al Valor Agregado fue cobrado a nivel de" +
            " fábrica, por lo que deberá ser utilizado únicamente por los obligados tributari" +
            "os a realizar el pago de esta forma. Se convierte en obligatorio cuando el IVA s" +
            "e cobra o se cobró a nivel de fábrica. Al hacer uso del presente campo el produc" +
            "to s" +
            "e entenderá exento para el código 02, por lo cual no deberá llenar el subnodo de" +
            " impuestos para el cálculo del IVA. " +
            "▪Para el código 01 el emisor p" +
            "uede separar los impuestos que está cobrando en la fábrica.")]
        public FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoIvaCobradoFabricaSurtido IvaCobradoFabricaSurtido {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IvaCobradoFabricaSurtidoSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BaseImponibleSurtido")]
        [System.ComponentModel.Description("Este campo será de condición obligatoria, cuando el producto este gravado con al" +
            "gún impuesto. Se obtiene de la suma entre el campo \"Subtotal componente del surt" +
            "ido\", más el impuesto selectivo de consumo (02), el Impuesto específico de Bebida" +
            "s Alcohólicas (04) y el Impuesto Específico sobre las bebidas envasadas sin conte" +
            "nido alcohólico y jabones de tocador (05), cuando corresponda. Este campo se podr" +
            "á editar cuando se seleccione en el campo \"IVA cobrado a nivel de fábrica\" el Cód" +
            "igo 01 o en el campo de \"Código del impuesto\" el código 07. " +
            "Validación: En caso de utiliza" +
            "rse el código 01, en el campo de IVA cobrado a nivel de fábrica, se verificará qu" +
            "e este campo se encuentre en el comprobante, caso contrario se rechazará. Además" +
            ", se deberá incluir un valor mayor a \"cero\".")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal BaseImponibleSurtido {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ImpuestoSurtido")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido> ImpuestoSurtido {
            get => _impuestoSurtido;
            private set => _impuestoSurtido = value;
        }

        public FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido() {
            _codigoComercialSurtido = new System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido>();
            _descuentoSurtido = new System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido>();
            _impuestoSurtido = new System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido>();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido> _codigoComercialSurtido;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido> _descuentoSurtido;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido> _impuestoSurtido;
    }
        
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoCom" +
        "ercialSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica" +
        "", AnonymousType=true)]
    public class FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido {
        [System.Xml.Serialization.XmlElementAttribute("TipoSurtido")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtidoTipoSurtido TipoSurtido {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CodigoSurtido")]
        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false)]
        public string CodigoSurtido {
            get;
            set;
        }
    }
        
        
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuento" +
        "Surtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica" +
        "", AnonymousType=true)]
    public class FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido {
        [System.Xml.Serialization.XmlElementAttribute("MontoDescuentoSurtido")]
        [System.ComponentModel.Description("Validación: Se deberá incluir un valor igual o menor al del \"Monto total componen" +
            "te surtido\"")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal MontoDescuentoSurtido {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CodigoDescuentoSurtido")]
        [System.ComponentModel.Description("Este campo será de condición obligatoria, cuando se incluya información en el cam" +
            "po \"Monto de descuentos concedidos al componente de surtido")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public CodigoDescuentoType CodigoDescuentoSurtido {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DescuentoSurtidoOtros")]
        [System.ComponentModel.Description("Este campo será de condición obligatoria, cuando se utilice el código 99 de la N" +
            "ota 20 " +
            "Validación: En caso de utilizarse el código 99, se verificará que este campo s" +
            "e encuentre en el comprobante, caso contrario se rechazará. Además, deberá conten" +
            "er mínimo 3 caracteres y un máximo de 80")]
        [System.ComponentModel.DataAnnotations.MinLength(3)]
        [System.ComponentModel.DataAnnotations.MaxLength(80)]
        public string DescuentoSurtidoOtros {
            get;
            set;
        }
    }
}
