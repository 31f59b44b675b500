namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ImpuestoTypeDatosImpuestoEspecifico", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico" +
        "")]
    public partial class ImpuestoTypeDatosImpuestoEspecifico
    {
        
        [System.Xml.Serialization.XmlElementAttribute("CantidadUnidadMedida")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos" +
            "”, no se deberá utilizar este campo, para los códigos de impuesto 04, 05, 06 de l" +
            "a nota 8, ya que el impuesto se calcula como la suma de los montos de impuestos i" +
            "ndividuales de las líneas de detalle de componentes del surtido que se deben incl" +
            "uir en estos casos")]
        public decimal CantidadUnidadMedida { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Porcentaje")]
        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de " +
            "la nota 8")]
        public decimal Porcentaje { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PorcentajeSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Proporcion")]
        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de " +
            "la nota 8 Este campo se obtiene de multiplicar la “Cantidad de la unidad de medid" +
            "a a utilizar” por el “Porcentaje”")]
        public decimal Proporcion { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProporcionSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("VolumenUnidadConsumo")]
        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando se utilice el código de impuesto 05 de " +
            "la nota 8")]
        public decimal VolumenUnidadConsumo { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VolumenUnidadConsumoSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("ImpuestoUnidad")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 0" +
            "3, 04, 05 y 06 de la nota 8")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal ImpuestoUnidad { get; set; }
    }
}
