namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;

[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("ImpuestoTypeDatosImpuestoEspecifico", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica", AnonymousType=true)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class ImpuestoTypeDatosImpuestoEspecifico {
    /// <summary>
    /// En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos”, no se deberá utilizar este campo, para los códigos de impuesto 04, 05, 06 de la nota 8, ya que el impuesto se calcula como la suma de los montos de impuestos individuales de las líneas de detalle de componentes del surtido que se deben incluir en estos casos
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("CantidadUnidadMedida")]
    [System.ComponentModel.Description("En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos”, no se deberá utilizar este campo, para los códigos de impuesto 04, 05, 06 de la nota 8, ya que el impuesto se calcula como la suma de los montos de impuestos individuales de las líneas de detalle de componentes del surtido que se deben incluir en estos casos")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public decimal CantidadUnidadMedida { get; set; }
    
    /// <summary>
    /// Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Porcentaje")]
    [System.ComponentModel.Description("Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8")]
    public decimal Porcentaje { get; set; }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PorcentajeSpecified { get; set; }

    /// <summary>
    /// Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8 Este campo se obtiene de multiplicar la “Cantidad de la unidad de medida a utilizar” por el “Porcentaje”
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Proporcion")]
    [System.ComponentModel.Description("Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8 Este campo se obtiene de multiplicar la “Cantidad de la unidad de medida a utilizar” por el “Porcentaje”")]
    public decimal Proporcion { get; set; }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ProporcionSpecified { get; set; }

    /// <summary>
    /// Este campo es de condición obligatoria, cuando se utilice el código de impuesto 05 de la nota 8
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("VolumenUnidadConsumo")]
    [System.ComponentModel.Description("Este campo es de condición obligatoria, cuando se utilice el código de impuesto 05 de la nota 8")]
    public decimal VolumenUnidadConsumo { get; set; }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool VolumenUnidadConsumoSpecified { get; set; }

    /// <summary>
    /// Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 03, 04, 05 y 06 de la nota 8
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("ImpuestoUnidad")]
    [System.ComponentModel.Description("Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 03, 04, 05 y 06 de la nota 8")]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public decimal ImpuestoUnidad { get; set; }
    }
