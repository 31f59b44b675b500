namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito
{
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("EmisorType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica" +
        "")]
    public partial class EmisorType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<string> _correoElectronico;
        
        [System.Xml.Serialization.XmlElementAttribute("Nombre")]
        [System.ComponentModel.Description("Nombre o razon social")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
        public string Nombre { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Identificacion")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public IdentificacionType Identificacion { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Registrofiscal8707")]
        [System.ComponentModel.Description("Campo condicional. Se convierte en carácter obligatorio cuando se estén facturando códigosCAByS de bebidas alcohólicas según la Ley 8707. Contiene los datos del número de registro de bebidas alcohólicas, suministrado por la Dirección General de Aduanas")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(12)]
        public string Registrofiscal8707 { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("NombreComercial")]
        [System.ComponentModel.Description("En caso de que se cuente con nombre comercial debe indicarse")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
        public string NombreComercial { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Ubicacion")]
        public UbicacionType Ubicacion { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Telefono")]
        public TelefonoType Telefono { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("CorreoElectronico")]
        [System.ComponentModel.Description("Debe cumplir con la siguiente estructura: \\s*\\w+([-+.\']\\w+)*@\\w+([-.]\\w+)*" +
            "\\.\\w+([-.]\\w+)*\\s*")]
        public Collection<string> CorreoElectronico {
            get {
                return this._correoElectronico;
            }
            private set {
                this._correoElectronico = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CorreoElectronicoSpecified {
            get {
                return CorreoElectronico.Count != 0;
            }
        }
        
        public EmisorType() {
            this._correoElectronico = new Collection<string>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IdentificacionType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica" +
        "")]
    public partial class IdentificacionType {
        
        [System.Xml.Serialization.XmlElementAttribute("Tipo")]
        [System.ComponentModel.Description("Tipo de identificación: 01 Cédula Física, 02 Cédula Jurídica, 03 DIMEX, 04 NITE, 05" +
            " Extranjero no domiciliado")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public IdentificacionTypeTipo Tipo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Numero")]
        [System.ComponentModel.Description("Número de identificación, el contribuyente debe estar inscrito ante la Administraci" +
            "ón Tributaria")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Numero { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("UbicacionType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica" +
        "")]
    public partial class UbicacionType {
        
        [System.Xml.Serialization.XmlElementAttribute("Provincia")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d")]
        public byte Provincia { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Canton")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d\\d")]
        public byte Canton { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Distrito")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d\\d")]
        public byte Distrito { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Barrio")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(50)]
        public string Barrio { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("OtrasSenas")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(250)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
        public string OtrasSenas { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TelefonoType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica" +
        "")]
    public partial class TelefonoType {
        
        [System.Xml.Serialization.XmlElementAttribute("CodigoPais")]
        [System.ComponentModel.Description("Código del país")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public short CodigoPais { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("NumTelefono")]
        [System.ComponentModel.Description("Número de teléfono")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "100", "99999999999999999999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public decimal NumTelefono { get; set; }
    }
}
