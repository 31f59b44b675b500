using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.XmlDsig;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete {
    /// <remarks/>
    [System.ComponentModel.DescriptionAttribute("Elemento Raiz del Tiquete Electrónico")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TiqueteElectronico", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("TiqueteElectronico", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")]
    public class TiqueteElectronico {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TiqueteElectronicoDetalleServicioLineaDetalle> _detalleServicio;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OtrosCargosType> _otrosCargos;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TiqueteElectronicoInformacionReferencia> _informacionReferencia;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SignatureType> _signature;
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Corresponde a la clave del comprobante. Es un campo de 50 posiciones y se tiene" +
            " que utilizar para la consulta del código QR. Ver nota 1 y 4.1")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z0-9]{50,50}")]
        [System.Xml.Serialization.XmlElementAttribute("Clave")]
        public string Clave {
            get;
            set;
        }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Se debe indicar el número de cedula de identificación del proveedor de sistemas qu" +
            "e esté utilizando para la emisión de comprobantes electrónicos")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
        [System.Xml.Serialization.XmlElementAttribute("ProveedorSistemas")]
        public string ProveedorSistemas {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Se debe de indicar el código de la actividad económica inscrita a la cual correspo" +
            "nde el comprobante que se está generando")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(6)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(6)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoActividadEmisor")]
        public string CodigoActividadEmisor {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Numeración consecutiva del comprobante")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{20,20}")]
        [System.Xml.Serialization.XmlElementAttribute("NumeroConsecutivo")]
        public string NumeroConsecutivo {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("FechaEmision", DataType="dateTime")]
        public System.DateTime FechaEmision {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Emisor del documento")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Emisor")]
        public EmisorType Emisor {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Receptor del documento")]
        [System.Xml.Serialization.XmlElementAttribute("Receptor")]
        public ReceptorType Receptor {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Condiciones de la venta: 01 Contado, 02 Crédito, 03 Consignación, 04 Apartado," +
            " 05 Arrendamiento con opción de compra, 06 Arrendamiento en función financiera, " +
            "07 Cobro a favor de un tercero, 08 servicios prestados al estado a crédito, 09 pa" +
            "go del servicio prestado al estado,10 venta a crédito hasta 90 dias,11 pago de v" +
            "enta a credito en IVA hasta 90 dias, 99 Otros")]
        [System.Xml.Serialization.XmlElementAttribute("CondicionVenta")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public TiqueteElectronicoCondicionVenta CondicionVenta {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de \"Otros\" de la nota 5" +
            ". Se debe describir puntualmente la condición de la venta utilizada.")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.Xml.Serialization.XmlElementAttribute("CondicionVentaOtros")]
        public string CondicionVentaOtros {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Plazo del crédito, es obligatorio cuando la venta del producto o prestación del " +
            "servicio sea a crédito")]
        [System.Xml.Serialization.XmlElementAttribute("PlazoCredito")]
        public int PlazoCredito {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlazoCreditoSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Detalle del Servicio, Mercancía u otro")]
        [System.Xml.Serialization.XmlArrayAttribute("DetalleServicio")]
        [System.Xml.Serialization.XmlArrayItemAttribute("LineaDetalle", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")]
        public System.Collections.ObjectModel.Collection<TiqueteElectronicoDetalleServicioLineaDetalle> DetalleServicio {
            get {
                return this._detalleServicio;
            }
            private set {
                this._detalleServicio = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DetalleServicioSpecified {
            get {
                return (this.DetalleServicio.Count != 0);
            }
        }

        public TiqueteElectronico()
        {
            this._detalleServicio = new System.Collections.ObjectModel.Collection<TiqueteElectronicoDetalleServicioLineaDetalle>();
            this._otrosCargos = new System.Collections.ObjectModel.Collection<OtrosCargosType>();
            this._informacionReferencia = new System.Collections.ObjectModel.Collection<TiqueteElectronicoInformacionReferencia>();
            this._signature = new System.Collections.ObjectModel.Collection<SignatureType>();
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtrosCargosSpecified {
            get {
                return (this.OtrosCargos.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ResumenFactura")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public TiqueteElectronicoResumenFactura ResumenFactura {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InformacionReferencia")]
        public System.Collections.ObjectModel.Collection<TiqueteElectronicoInformacionReferencia> InformacionReferencia {
            get {
                return this._informacionReferencia;
            }
            private set {
                this._informacionReferencia = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InformacionReferenciaSpecified {
            get {
                return (this.InformacionReferencia.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Otros")]
        public TiqueteElectronicoOtros Otros {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Signature", Namespace="http://www.w3.org/2000/09/xmldsig#")]
        public System.Collections.ObjectModel.Collection<SignatureType> Signature {
            get {
                return this._signature;
            }
            private set {
                this._signature = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TiqueteElectronicoDetalleServicio", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico", AnonymousType=true)]
    public class TiqueteElectronicoDetalleServicio {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TiqueteElectronicoDetalleServicioLineaDetalle> _lineaDetalle;
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Cada línea del detalle de la mercancia o servicio prestado.")]
        [System.Xml.Serialization.XmlElementAttribute("LineaDetalle")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.ObjectModel.Collection<TiqueteElectronicoDetalleServicioLineaDetalle> LineaDetalle {
            get {
                return this._lineaDetalle;
            }
            private set {
                this._lineaDetalle = value;
            }
        }
        public TiqueteElectronicoDetalleServicio()
        {
            this._lineaDetalle = new System.Collections.ObjectModel.Collection<TiqueteElectronicoDetalleServicioLineaDetalle>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TiqueteElectronicoDetalleServicioLineaDetalle", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico", AnonymousType=true)]
    public class TiqueteElectronicoDetalleServicioLineaDetalle {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CodigoType> _codigoComercial;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _numeroViNoSerie;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> _detalleSurtido;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DescuentoType> _descuento;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<ImpuestoType> _impuesto;
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Número de línea del detalle")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(ushort), "1", "1000")]
        [System.Xml.Serialization.XmlElementAttribute("NumeroLinea")]
        public ushort NumeroLinea {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Código de Producto/servicio")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(13)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(13)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoCABYS")]
        public string CodigoCabys {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CodigoComercial")]
        public System.Collections.ObjectModel.Collection<CodigoType> CodigoComercial {
            get {
                return this._codigoComercial;
            }
            private set {
                this._codigoComercial = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoComercialSpecified {
            get {
                return (this.CodigoComercial.Count != 0);
            }
        }
        
        public TiqueteElectronicoDetalleServicioLineaDetalle()
        {
            this._codigoComercial = new System.Collections.ObjectModel.Collection<CodigoType>();
            this._numeroViNoSerie = new System.Collections.ObjectModel.Collection<string>();
            this._detalleSurtido = new System.Collections.ObjectModel.Collection<TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido>();
            this._descuento = new System.Collections.ObjectModel.Collection<DescuentoType>();
            this._impuesto = new System.Collections.ObjectModel.Collection<ImpuestoType>();
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Cantidad")]
        [System.Xml.Serialization.XmlElementAttribute("Cantidad")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal Cantidad {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("UnidadMedida")]
        [System.ComponentModel.DescriptionAttribute("Unidad de medida")]
        public UnidadMedidaType UnidadMedida {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Unidad de medida comercial")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
        [System.Xml.Serialization.XmlElementAttribute("UnidadMedidaComercial")]
        public string UnidadMedidaComercial {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Detalle de la mercancia transferida o servicio prestado")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(200)]
        [System.Xml.Serialization.XmlElementAttribute("Detalle")]
        public string Detalle {
            get;
            set;
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumeroViNoSerieSpecified {
            get {
                return (this.NumeroViNoSerie.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Se refiere al respectivo número de registro del Ministerio de Salud")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.Xml.Serialization.XmlElementAttribute("RegistroMedicamento")]
        public string RegistroMedicamento {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Código de la presentación del medicamento.")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(3)]
        [System.Xml.Serialization.XmlElementAttribute("FormaFarmaceutica")]
        public string FormaFarmaceutica {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Tipo complejo que representa cada línea del detalle de los componentes de un su" +
            "rtido, paquete o combinación de productos. Se debe utilizar exclusivamente cuand" +
            "o en la línea de detalle se está facturando un paquete, surtido o combo, enten" +
            "dido como la combinación de más de dos productos con diferentes códigos de produ" +
            "cto/servicio.")]
        [System.Xml.Serialization.XmlArrayAttribute("DetalleSurtido")]
        [System.Xml.Serialization.XmlArrayItemAttribute("LineaDetalleSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")]
        public System.Collections.ObjectModel.Collection<TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> DetalleSurtido {
            get {
                return this._detalleSurtido;
            }
            private set {
                this._detalleSurtido = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DetalleSurtidoSpecified {
            get {
                return (this.DetalleSurtido.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Precio Unitario")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("PrecioUnitario")]
        public decimal PrecioUnitario {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Se obtiene de multiplicar el campo cantidad por el campo precio unitario")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("MontoTotal")]
        public decimal MontoTotal {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Descuento")]
        public System.Collections.ObjectModel.Collection<DescuentoType> Descuento {
            get {
                return this._descuento;
            }
            private set {
                this._descuento = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DescuentoSpecified {
            get {
                return (this.Descuento.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Se obtiene de la resta del campo monto total menos monto de descuento concedido")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("SubTotal")]
        public decimal SubTotal {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("En este campo se indicará si el Impuesto al Valor Agregado fue cobrado a nivel d" +
            "e fábrica, por lo que deberá ser utilizado únicamente por los obligados tributa" +
            "rios a realizar el pago de esta forma. Se convierte en obligatorio cuando el IVA" +
            " se cobra o se cobró a nivel de fábrica. Al hacer uso del presente campo el pro" +
            "ducto se entenderá exento para el código 02, por lo cual no deberá llenar el sub" +
            "nodo de impuestos para el cálculo del IVA. Para el código 01 el emisor puede sep" +
            "arar los impuestos que está cobrando en la fábrica.")]
        [System.Xml.Serialization.XmlElementAttribute("IVACobradoFabrica")]
        public TiqueteElectronicoDetalleServicioLineaDetalleIvaCobradoFabrica IvaCobradoFabrica {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IvaCobradoFabricaSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Base imponible especial")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("BaseImponible")]
        public decimal BaseImponible {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Cuando el producto o servicio este gravado con algún impuesto se debe indicar ca" +
            "da uno de ellos.")]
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
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Impuestos Asumidos por el Emisor o cobrado a Nivel de Fábrica")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("ImpuestoAsumidoEmisorFabrica")]
        public decimal ImpuestoAsumidoEmisorFabrica {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Este monto se obtiene al restar el campo “Monto del Impuesto” menos “Monto del I" +
            "mpuesto Exonerado” o el campo “Impuestos Asumidos por el Emisor o cobrado a Nive" +
            "l de Fábrica” cuando corresponda.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("ImpuestoNeto")]
        public decimal ImpuestoNeto {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Se calcula de la siguiente manera: se obtiene de la sumatoria de los campos “Su" +
            "btotal”, “Impuesto Neto”.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("MontoTotalLinea")]
        public decimal MontoTotalLinea {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico", AnonymousType=true)]
    public class TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtido {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> _lineaDetalleSurtido;
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Tipo complejo que representa cada línea del detalle del surtido")]
        [System.Xml.Serialization.XmlElementAttribute("LineaDetalleSurtido")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.ObjectModel.Collection<TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> LineaDetalleSurtido {
            get {
                return this._lineaDetalleSurtido;
            }
            private set {
                this._lineaDetalleSurtido = value;
            }
        }

        public TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtido() {
            this._lineaDetalleSurtido = new System.Collections.ObjectModel.Collection<TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido>();
        }
    }
}
