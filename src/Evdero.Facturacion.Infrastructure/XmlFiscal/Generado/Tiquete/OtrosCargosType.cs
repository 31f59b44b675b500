namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OtrosCargosType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico" +
        "")]
    public partial class OtrosCargosType
    {
        
        [System.Xml.Serialization.XmlElementAttribute("TipoDocumentoOC")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Se verificará el cumplimiento de la nota 16. Además, cuando se seleccione el c" +
            "ódigo 04, 08, 09 y 10 de la nota 16 en “Tipo de documento otros cargos” y no se " +
            "cuente con una línea de servicio o producto, no es obligatorio usar el nodo “" +
            "Detalle de la mercancía o servicio prestado”.")]
        public OtrosCargosTypeTipoDocumentoOc TipoDocumentoOc { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TipoDocumentoOTROS")]
        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 16. Se deb" +
            "e describir puntualmente el tipo de documento utilizado")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        public string TipoDocumentoOtros { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("IdentificacionTercero")]
        public IdentificacionType IdentificacionTercero { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("NombreTercero")]
        [System.ComponentModel.DescriptionAttribute("Nombre o razón social del receptor")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        public string NombreTercero { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Detalle")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Detalle de otros cargos")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(160)]
        public string Detalle { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("PorcentajeOC")]
        [System.ComponentModel.DescriptionAttribute("En el caso que el cargo posea un porcentaje o monto para su cálculo se debe de indic" +
            "ar el mismo")]
        public decimal PorcentajeOc { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PorcentajeOcSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("MontoCargo")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Monto del cargo")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal MontoCargo { get; set; }
    }
}
