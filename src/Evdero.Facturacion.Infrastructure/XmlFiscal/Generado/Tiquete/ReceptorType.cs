namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ReceptorType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico" +
        "")]
    public partial class ReceptorType
    {
        
        [System.Xml.Serialization.XmlElementAttribute("Nombre")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
        [System.ComponentModel.DescriptionAttribute("Nombre o razon social")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        public string Nombre { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Identificacion")]
        public IdentificacionType Identificacion { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("NombreComercial")]
        [System.ComponentModel.DescriptionAttribute("En caso de que se cuente con nombre comercial debe indicarse")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
        public string NombreComercial { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Ubicacion")]
        public UbicacionType Ubicacion { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("OtrasSenasExtranjero")]
        [System.ComponentModel.DescriptionAttribute("Campo para incluir la direccion del extranjero, en caso de requerirse.")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(300)]
        public string OtrasSenasExtranjero { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Telefono")]
        public TelefonoType Telefono { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("CorreoElectronico")]
        [System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando el cliente lo requiera. Debe cumplir " +
            "con la siguiente estructura: \\s*\\w+([-+.\']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*" +
            "\\s*")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(160)]
        public string CorreoElectronico { get; set; }
    }
}
