namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ImpuestoType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico" +
        "")]
    public partial class ImpuestoType
    {
        
        [System.Xml.Serialization.XmlElementAttribute("Codigo")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Código del impuesto: 01 Impuesto al valor agregado, 02 Impuesto Selectivo de Consum" +
            "o, 03 Impuesto único a los combustivos, 04 Impuesto específico de bebidas alcohól" +
            "icas, 05 Impuesto específico sobre las bebidas envasadas sin contenido alcohólico" +
            " y jabones de tocador, 06 Impuesto a los productos de tabaco, 07 IVA (cálculo es" +
            "pecial), 08 IVA Regimen de Bienes Usados (Factor), 12 Impuesto Especifico al ceme" +
            "nto, 99 Otros")]
        public CodigoImpuestoType Codigo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("CodigoImpuestoOTRO")]
        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 8. Se debe" +
            " describir puntualmente el impuesto utilizado")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        public string CodigoImpuestoOtro { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("CodigoTarifaIVA")]
        [System.ComponentModel.DescriptionAttribute("En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos" +
            "”, no se deberá utilizar este campo, ya que el impuesto se calcula como la suma d" +
            "e los montos de impuestos individuales de las líneas de detalle de los component" +
            "es del surtido que se deben incluir en estos casos. La eventual validación de la " +
            "consistencia de los impuestos calculados y aplicación de tarifas se hará sobre la" +
            "s líneas individuales de detalle.")]
        public CodigoTarifaIvaType CodigoTarifaIva { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoTarifaIvaSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Tarifa")]
        [System.ComponentModel.DescriptionAttribute("En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos" +
            "”, no se deberá utilizar este campo, ya que el impuesto se calcula como la suma d" +
            "e los montos de impuestos individuales de las líneas de detalle de componentes de" +
            "l surtido que se deben incluir en estos casos. La eventual validación de la consi" +
            "stencia de los impuestos calculados y aplicación de tarifas se hará sobre las lín" +
            "eas individuales de detalle.")]
        public decimal Tarifa { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TarifaSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("FactorCalculoIVA")]
        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando el producto/servicio posea un factor pa" +
            "ra su cálculo. Cuando en el código de impuesto se defina IVA Bienes Usados se dev" +
            "erá utilizar este campo con el factor establecido por el Ministerio de Hacienda")]
        public decimal FactorCalculoIva { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FactorCalculoIvaSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("DatosImpuestoEspecifico")]
        [System.ComponentModel.DescriptionAttribute("Tipo complejo con el detalle para calcular impuestos específicos no tarifarios. Este" +
            " campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 0" +
            "3, 04, 05, 06 de la nota 8 y agrupará los campos requeridos para el cálculo de es" +
            "tos impuestos")]
        public ImpuestoTypeDatosImpuestoEspecifico DatosImpuestoEspecifico { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Monto")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Monto del impuesto")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal Monto { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Exoneracion")]
        public ExoneracionType Exoneracion { get; set; }
    }
}
