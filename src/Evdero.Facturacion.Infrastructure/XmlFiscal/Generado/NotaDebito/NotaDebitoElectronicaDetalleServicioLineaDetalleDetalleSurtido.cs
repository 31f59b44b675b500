namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaDebito {
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtido", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtido {
        [System.Xml.Serialization.XmlElementAttribute("LineaDetalleSurtido")]
        [System.ComponentModel.DescriptionAttribute("Tipo complejo que representa cada línea del detalle del surtido")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> LineaDetalleSurtido {
            get {
                return this._lineaDetalleSurtido;
            }
            private set {
                this._lineaDetalleSurtido = value;
            }
        }

        public NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtido() {
            this._lineaDetalleSurtido = new System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido>();
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido> _lineaDetalleSurtido;
    }
}
