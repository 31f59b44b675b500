namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;

[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("OtrosCargosType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class OtrosCargosType {
    /// <summary>
    /// Se verificará el cumplimiento de la nota 16. Además, cuando se seleccione el código 04, 08, 09 y 10 de la nota 16 en “Tipo de documento otros cargos” y no se cuente con una línea de servicio o producto, no es obligatorio usar el nodo “Detalle de la mercancía o servicio prestado”.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("TipoDocumentoOC")]
    [System.ComponentModel.Description("Se verificará el cumplimiento de la nota 16. Además, cuando se seleccione el código 04, 08, 09 y 10 de la nota 16 en “Tipo de documento otros cargos” y no se cuente con una línea de servicio o producto, no es obligatorio usar el nodo “Detalle de la mercancía o servicio prestado”.")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public OtrosCargosTypeTipoDocumentoOc TipoDocumentoOc { get; set; }
    
    /// <summary>
    /// Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 16. Se debe describir puntualmente el tipo de documento utilizado
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("TipoDocumentoOTROS")]
    [System.ComponentModel.Description("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 16. Se debe describir puntualmente el tipo de documento utilizado")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
    public string TipoDocumentoOtros { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("IdentificacionTercero")]
    public IdentificacionType IdentificacionTercero { get; set; }
    
    /// <summary>
    /// Nombre o razón social del receptor
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("NombreTercero")]
    [System.ComponentModel.Description("Nombre o razón social del receptor")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
    public string NombreTercero { get; set; }
    
    /// <summary>
    /// Detalle de otros cargos
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Detalle")]
    [System.ComponentModel.Description("Detalle de otros cargos")]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(160)]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public string Detalle { get; set; }
    
    /// <summary>
    /// En el caso que el cargo posea un porcentaje o monto para su cálculo se debe de indicar el mismo
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("PorcentajeOC")]
    [System.ComponentModel.Description("En el caso que el cargo posea un porcentaje o monto para su cálculo se debe de indicar el mismo")]
    public decimal PorcentajeOc { get; set; }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PorcentajeOcSpecified { get; set; }

    /// <summary>
    /// Monto del cargo
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("MontoCargo")]
    [System.ComponentModel.Description("Monto del cargo")]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public decimal MontoCargo { get; set; }
    }
