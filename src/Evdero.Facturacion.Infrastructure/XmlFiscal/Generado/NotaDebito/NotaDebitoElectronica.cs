namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaDebito {
    using System.Xml.Serialization;
    using Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.XmlDsig;
    using System.Collections.ObjectModel;

    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Elemento Raiz de la Nota de Débito")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronica", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("NotaDebitoElectronica", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    public class NotaDebitoElectronica {
        [System.Xml.Serialization.XmlElementAttribute("Clave")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Corresponde a la clave del comprobante. Es un campo fijo de cincuenta posicione" +
            "s y se tiene que utilizar para la consulta del código QR")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z0-9]{50,50}")]
        public string Clave { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ProveedorSistemas")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Se debe indicar el número de cedula de identificación del proveedor de sistemas q" +
            "ue esté utilizando para la emisión de comprobantes electrónicos")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
        public string ProveedorSistemas { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CodigoActividadEmisor")]
        [System.ComponentModel.DescriptionAttribute("Se debe de indicar el código de la actividad económica inscrita a la cual corres" +
            "ponde el comprobante que se está generando")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(6)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(6)]
        public string CodigoActividadEmisor { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CodigoActividadReceptor")]
        [System.ComponentModel.DescriptionAttribute("Se debe de indicar el código de la actividad económica inscrita del receptor a l" +
            "a cual corresponden los bienes o servicios que se le están facturando al recepto" +
            "r en caso de ser requerido para un crédito o un gasto deducible.")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(6)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(6)]
        public string CodigoActividadReceptor { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("NumeroConsecutivo")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Numeración consecutiva del comprobante")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d{20,20}")]
        public string NumeroConsecutivo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("FechaEmision", DataType="dateTime")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.DateTime FechaEmision { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Emisor")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Emisor del documento")]
        public Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaDebito.EmisorType Emisor { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Receptor")]
        [System.ComponentModel.DescriptionAttribute("Receptor del documento")]
        public Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaDebito.ReceptorType Receptor { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CondicionVenta")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Condiciones de la venta: 01 Contado, 02 Crédito, 03 Consignación, 04 Apartado, 0" +
            "5 Arrendamiento con opción de compra, 06 Arrendamiento en función financiera, 07" +
            " Cobro a favor de un tercero, 08 servicxios prestados al estado a credito, 09 pag" +
            "o del servicio prestado al estado, 10 venta a credito hasta 90 dias,11 pago de ve" +
            "nta a credito en IVA hasta 90 dias, 99 Otros")]
        public NotaDebitoElectronicaCondicionVenta CondicionVenta { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CondicionVentaOtros")]
        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de \"Otros\" de la nota 5. Se de" +
            "be describir puntualmente la condición de la venta utilizada.")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        public string CondicionVentaOtros { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("PlazoCredito")]
        [System.ComponentModel.DescriptionAttribute("Plazo del crédito, es obligatorio cuando la venta del producto o prestación del " +
            "servicio sea a crédito")]
        public int PlazoCredito { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlazoCreditoSpecified { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute("DetalleServicio")]
        [System.Xml.Serialization.XmlArrayItemAttribute("LineaDetalle", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
            "")]
        [System.ComponentModel.DescriptionAttribute("Detalle del Servicio, Mercancía u otro")]
        public System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalle> DetalleServicio {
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

        public NotaDebitoElectronica() {
            this._detalleServicio = new System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalle>();
            this._otrosCargos = new System.Collections.ObjectModel.Collection<OtrosCargosType>();
            this._informacionReferencia = new System.Collections.ObjectModel.Collection<NotaDebitoElectronicaInformacionReferencia>();
            this._signature = new System.Collections.ObjectModel.Collection<Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.XmlDsig.SignatureType>();
        }
        [System.Xml.Serialization.XmlElementAttribute("OtrosCargos")]
        [System.ComponentModel.DescriptionAttribute("Información sobre otros cargos")]
        public System.Collections.ObjectModel.Collection<OtrosCargosType> OtrosCargos
        {
            get
            {
                return this._otrosCargos;
            }
            private set
            {
                this._otrosCargos = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtrosCargosSpecified
        {
            get
            {
                return (this.OtrosCargos.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ResumenFactura")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public NotaDebitoElectronicaResumenFactura ResumenFactura { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("InformacionReferencia")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.ObjectModel.Collection<NotaDebitoElectronicaInformacionReferencia> InformacionReferencia
        {
            get
            {
                return this._informacionReferencia;
            }
            private set
            {
                this._informacionReferencia = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Otros")]
        public NotaDebitoElectronicaOtros Otros { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalle> _detalleServicio;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<OtrosCargosType> _otrosCargos;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<NotaDebitoElectronicaInformacionReferencia> _informacionReferencia;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.XmlDsig.SignatureType> _signature;

        [System.Xml.Serialization.XmlElementAttribute("Signature", Namespace="http://www.w3.org/2000/09/xmldsig#")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.ObjectModel.Collection<Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.XmlDsig.SignatureType> Signature
        {
            get
            {
                return this._signature;
            }
            private set
            {
                this._signature = value;
            }
        }
    }
}
