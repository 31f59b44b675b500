namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaDebito {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaDetalleServicioLineaDetalle", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NotaDebitoElectronicaDetalleServicioLineaDetalle {
        [System.Xml.Serialization.XmlElementAttribute("NumeroLinea")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Número de línea del detalle")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(ushort), "1", "1000")]
        public ushort NumeroLinea { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("PartidaArancelaria")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(12)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(12)]
        public string PartidaArancelaria { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CodigoCABYS")]
        [System.ComponentModel.DescriptionAttribute("Código de Producto/servicio")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(13)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(13)]
        public string CodigoCabys { get; set; }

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

        public NotaDebitoElectronicaDetalleServicioLineaDetalle() {
            this._codigoComercial = new System.Collections.ObjectModel.Collection<CodigoType>();
            this._numeroViNoSerie = new System.Collections.ObjectModel.Collection<string>();
            this._detalleSurtido = new System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido>();
            this._descuento = new System.Collections.ObjectModel.Collection<DescuentoType>();
            this._impuesto = new System.Collections.ObjectModel.Collection<ImpuestoType>();
        }
        [System.Xml.Serialization.XmlElementAttribute("Cantidad")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Cantidad")]
        public decimal Cantidad { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("UnidadMedida")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Unidad de medida")]
        public UnidadMedidaType UnidadMedida { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("TipoTransaccion")]
        [System.ComponentModel.DescriptionAttribute("Este campo se utilizará para identificar el tipo de transacción que se realizará" +
            ".")]
        public NotaDebitoElectronicaDetalleServicioLineaDetalleTipoTransaccion TipoTransaccion { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoTransaccionSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("UnidadMedidaComercial")]
        [System.ComponentModel.DescriptionAttribute("Unidad de medida comercial")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
        public string UnidadMedidaComercial { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Detalle")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
        [System.ComponentModel.DescriptionAttribute("Detalle de la mercancia transferida o servicio prestado")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(200)]
        public string Detalle { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("NumeroVINoSerie")]
        [System.ComponentModel.DescriptionAttribute("Número de VIN o Serie del medio de transporte")]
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

        [System.Xml.Serialization.XmlElementAttribute("RegistroMedicamento")]
        [System.ComponentModel.DescriptionAttribute("Se refiere al respectivo número de registro del Ministerio de Salud")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        public string RegistroMedicamento { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("FormaFarmaceutica")]
        [System.ComponentModel.DescriptionAttribute("Código de la presentación del medicamento.")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(3)]
        public string FormaFarmaceutica { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute("DetalleSurtido")]
        [System.Xml.Serialization.XmlArrayItemAttribute("LineaDetalleSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
            "")]
        [System.ComponentModel.DescriptionAttribute("Tipo complejo que representa cada línea del detalle de los componentes de un s" +
            "urtido, paquete o combinación de productos. Se debe utilizar exclusivamente cuan" +
            "do en la línea de detalle se está facturando un paquete, surtido o combo, entendi" +
            "do como la combinación de más de dos productos con diferentes códigos de produc" +
            "to/servicio.")]
        public System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> DetalleSurtido {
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

        [System.Xml.Serialization.XmlElementAttribute("PrecioUnitario")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Precio Unitario")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal PrecioUnitario { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("MontoTotal")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Se obtiene de multiplicar el campo cantidad por el campo precio unitario")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal MontoTotal { get; set; }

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

        [System.Xml.Serialization.XmlElementAttribute("SubTotal")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Se obtiene de la resta del campo monto total menos monto de descuento concedido")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal SubTotal { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("IVACobradoFabrica")]
        [System.ComponentModel.DescriptionAttribute("En este campo se indicará si el Impuesto al Valor Agregado fue cobrado a nivel d" +
            "e fábrica, por lo que deberá ser utilizado únicamente por los obligados tributar" +
            "ios a realizar el pago de esta forma. Se convierte en obligatorio cuando el IVA " +
            "se cobra o se cobró a nivel de fábrica. Al hacer uso del presente campo el produ" +
            "cto se entenderá exento para el código 02, por lo cual no deberá llenar el subno" +
            "do de impuestos para el cálculo del IVA. Para el código 01 el emisor puede separ" +
            "ar los impuestos que está cobrando en la fábrica.")]
        public NotaDebitoElectronicaDetalleServicioLineaDetalleIvaCobradoFabrica IvaCobradoFabrica { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IvaCobradoFabricaSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("BaseImponible")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Base imponible especial")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal BaseImponible { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Impuesto")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Cuando el producto o servicio este gravado con algún impuesto se debe indicar ca" +
            "da uno de ellos.")]
        public System.Collections.ObjectModel.Collection<ImpuestoType> Impuesto {
            get {
                return this._impuesto;
            }
            private set {
                this._impuesto = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ImpuestoAsumidoEmisorFabrica")]
        [System.ComponentModel.DescriptionAttribute("Impuestos Asumidos por el Emisor o cobrado a Nivel de Fábrica")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal ImpuestoAsumidoEmisorFabrica { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImpuestoAsumidoEmisorFabricaSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ImpuestoNeto")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Este monto se obtiene al restar el campo “Monto del Impuesto” menos “Monto del Imp" +
            "uesto Exonerado” o el campo “Impuestos Asumidos por el Emisor o cobrado a Nivel " +
            "de Fábrica” cuando corresponda.")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal ImpuestoNeto { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("MontoTotalLinea")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Se calcula de la siguiente manera: se obtiene de la sumatoria de los campos “Subto" +
            "tal”, “Impuesto Neto”.")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal MontoTotalLinea { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodigoType> _codigoComercial;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _numeroViNoSerie;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> _detalleSurtido;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DescuentoType> _descuento;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImpuestoType> _impuesto;
    }
}
