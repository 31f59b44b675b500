#pragma warning disable 1591

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FacturaElectronicaOtros", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica", AnonymousType=true)]
    public class FacturaElectronicaOtros
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<FacturaElectronicaOtrosOtroTexto> _otroTexto;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<FacturaElectronicaOtrosOtroContenido> _otroContenido;
        
        /// <summary>
        /// Elemento opcional que se puede utilizar para almacenar texto.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Elemento opcional que se puede utilizar para almacenar texto.")]
        [System.Xml.Serialization.XmlElementAttribute("OtroTexto")]
        public System.Collections.ObjectModel.Collection<FacturaElectronicaOtrosOtroTexto> OtroTexto {
            get {
                return this._otroTexto;
            }
            private set {
                this._otroTexto = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtroTextoSpecified {
            get {
                return (OtroTexto.Count != 0);
            }
        }

        public FacturaElectronicaOtros()
        {
            this._otroTexto = new System.Collections.ObjectModel.Collection<FacturaElectronicaOtrosOtroTexto>();
            this._otroContenido = new System.Collections.ObjectModel.Collection<FacturaElectronicaOtrosOtroContenido>();
        }
        
        /// <summary>
        /// Elemento opcional que se puede utilizar para almacenar texto.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Elemento opcional que se puede utilizar para almacenar texto.")]
        [System.Xml.Serialization.XmlElementAttribute("OtroContenido")]
        public System.Collections.ObjectModel.Collection<FacturaElectronicaOtrosOtroContenido> OtroContenido {
            get {
                return this._otroContenido;
            }
            private set {
                this._otroContenido = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtroContenidoSpecified {
            get {
                return (OtroContenido.Count != 0);
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FacturaElectronicaOtrosOtroTexto", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
    public class FacturaElectronicaOtrosOtroTexto
    {
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(500)]
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
        
        /// <summary>
        /// Código opcional para facilitar la identificación del elemento.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Código opcional para facilitar la identificación del elemento.")]
        [System.Xml.Serialization.XmlAttributeAttribute("codigo")]
        public string Codigo { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FacturaElectronicaOtrosOtroContenido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
    public class FacturaElectronicaOtrosOtroContenido
    {
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(500)]
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
        
        /// <summary>
        /// Código opcional para facilitar la identificación del elemento.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Código opcional para facilitar la identificación del elemento.")]
        [System.Xml.Serialization.XmlAttributeAttribute("codigo")]
        public string Codigo { get; set; }
    }
}

#pragma warning restore 1591
