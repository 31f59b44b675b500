namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;

[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("ImpuestoType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class ImpuestoType {
    /// <summary>
    /// Código del impuesto: 01 Impuesto al valor agregado, 02 Impuesto Selectivo de Consumo, 03 Impuesto único a los combustivos, 04 Impuesto específico de bebidas alcohólicas, 05 Impuesto específico sobre las bebidas envasadas sin contenido alcohólico y jabones de tocador, 06 Impuesto a los productos de tabaco, 07 IVA (cálculo especial), 08 IVA Regimen de Bienes Usados (Factor), 12 Impuesto Especifico al cemento, 99 Otros
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Codigo")]
    [System.ComponentModel.Description("Código del impuesto: 01 Impuesto al valor agregado, 02 Impuesto Selectivo de Consumo, 03 Impuesto único a los combustivos, 04 Impuesto específico de bebidas alcohólicas, 05 Impuesto específico sobre las bebidas envasadas sin contenido alcohólico y jabones de tocador, 06 Impuesto a los productos de tabaco, 07 IVA (cálculo especial), 08 IVA Regimen de Bienes Usados (Factor), 12 Impuesto Especifico al cemento, 99 Otros")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public CodigoImpuestoType Codigo { get; set; }
    
    /// <summary>
    /// Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 8. Se debe describir puntualmente el impuesto utilizado
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("CodigoImpuestoOTRO")]
    [System.ComponentModel.Description("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 8. Se debe describir puntualmente el impuesto utilizado")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
    public string CodigoImpuestoOtro { get; set; }
    
    /// <summary>
    /// En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos”, no se deberá utilizar este campo, ya que el impuesto se calcula como la suma de los montos de impuestos individuales de las líneas de detalle de los componentes del surtido que se deben incluir en estos casos. La eventual validación de la consistencia de los impuestos calculados y aplicación de tarifas se hará sobre las líneas individuales de detalle.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("CodigoTarifaIVA")]
    [System.ComponentModel.Description("En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos”, no se deberá utilizar este campo, ya que el impuesto se calcula como la suma de los montos de impuestos individuales de las líneas de detalle de los componentes del surtido que se deben incluir en estos casos. La eventual validación de la consistencia de los impuestos calculados y aplicación de tarifas se hará sobre las líneas individuales de detalle.")]
    public CodigoTarifaIvaType CodigoTarifaIva { get; set; }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CodigoTarifaIvaSpecified { get; set; }

    /// <summary>
    /// En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos”, no se deberá utilizar este campo, ya que el impuesto se calcula como la suma de los montos de impuestos individuales de las líneas de detalle de componentes del surtido que se deben incluir en estos casos. La eventual validación de la consistencia de los impuestos calculados y aplicación de tarifas se hará sobre las líneas individuales de detalle.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Tarifa")]
    [System.ComponentModel.Description("En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos”, no se deberá utilizar este campo, ya que el impuesto se calcula como la suma de los montos de impuestos individuales de las líneas de detalle de componentes del surtido que se deben incluir en estos casos. La eventual validación de la consistencia de los impuestos calculados y aplicación de tarifas se hará sobre las líneas individuales de detalle.")]
    public decimal Tarifa { get; set; }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TarifaSpecified { get; set; }

    /// <summary>
    /// Este campo es de condición obligatoria, cuando el producto/servicio posea un factor para su cálculo. Cuando en el código de impuesto se defina IVA Bienes Usados se deberá utilizar este campo con el factor establecido por el Ministerio de Hacienda
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("FactorCalculoIVA")]
    [System.ComponentModel.Description("Este campo es de condición obligatoria, cuando el producto/servicio posea un factor para su cálculo. Cuando en el código de impuesto se defina IVA Bienes Usados se deberá utilizar este campo con el factor establecido por el Ministerio de Hacienda")]
    public decimal FactorCalculoIva { get; set; }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FactorCalculoIvaSpecified { get; set; }

    /// <summary>
    /// Tipo complejo con el detalle para calcular impuestos específicos no tarifarios. Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 03, 04, 05, 06 de la nota 8 y agrupará los campos requeridos para el cálculo de estos impuestos
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("DatosImpuestoEspecifico")]
    [System.ComponentModel.Description("Tipo complejo con el detalle para calcular impuestos específicos no tarifarios. Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 03, 04, 05, 06 de la nota 8 y agrupará los campos requeridos para el cálculo de estos impuestos")]
    public ImpuestoTypeDatosImpuestoEspecifico DatosImpuestoEspecifico { get; set; }
    
    /// <summary>
    /// Monto del impuesto
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Monto")]
    [System.ComponentModel.Description("Monto del impuesto")]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public decimal Monto { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("Exoneracion")]
    public ExoneracionType Exoneracion { get; set; }
    }
