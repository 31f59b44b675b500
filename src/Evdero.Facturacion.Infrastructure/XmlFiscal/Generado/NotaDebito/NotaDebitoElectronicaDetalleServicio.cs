namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaDebito {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaDetalleServicio", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NotaDebitoElectronicaDetalleServicio {
        [System.Xml.Serialization.XmlElementAttribute("LineaDetalle")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Cada línea del detalle de la mercancia o servicio prestado.")]
        public System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalle> LineaDetalle {
            get {
                return this._lineaDetalle;
            }
            private set {
                this._lineaDetalle = value;
            }
        }

        public NotaDebitoElectronicaDetalleServicio() {
            this._lineaDetalle = new System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalle>();
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalle> _lineaDetalle;
    }
}
