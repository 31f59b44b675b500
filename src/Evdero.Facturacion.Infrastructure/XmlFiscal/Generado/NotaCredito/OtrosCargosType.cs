using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

[Serializable]
[XmlType(AnonymousType=false, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
[GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
[DesignerCategory("code")]
[DebuggerStepThrough()]
public class OtrosCargosType {
    /// <summary>
    ///Se verificará el cumplimiento de la nota 16.
    ///Además, cuando se seleccione el código 04,
    ///08, 09 y 10 de la nota 16 en “Tipo de documento
    ///otros cargos” y no se cuente con una línea de
    ///servicio o producto, no es obligatorio usar el nodo
    ///“Detalle de la mercancía o servicio prestado”.
    ///</summary>
    [XmlElement("TipoDocumentoOC")]
    [Required(AllowEmptyStrings = true)]
    [Description("Se verificará el cumplimiento de la nota 16. Además, cuando se seleccione el código 04, 08, 09 y 10 de la nota 16 en “Tipo de documento otros cargos” y no se cuente con una línea de servicio o producto, no es obligatorio usar el nodo “Detalle de la mercancía o servicio prestado”.")]
    public OtrosCargosTypeTipoDocumentoOc TipoDocumentoOc { get; set; }

    /// <summary>
    ///Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 16. Se debe describir puntualmente el tipo de documento utilizado
    ///</summary>
    [XmlElement("TipoDocumentoOTROS")]
    [MinLength(5)]
    [MaxLength(100)]
    [Description("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 16. Se debe describir puntualmente el tipo de documento utilizado")]
    public string TipoDocumentoOtros { get; set; }

    [XmlElement("IdentificacionTercero")]
    public IdentificacionType IdentificacionTercero { get; set; }

    /// <summary>
    ///Nombre o razón social del receptor
    ///</summary>
    [XmlElement("NombreTercero")]
    [MinLength(5)]
    [MaxLength(100)]
    [Description("Nombre o razón social del receptor")]
    public string NombreTercero { get; set; }

    /// <summary>
    ///Detalle de otros cargos
    ///</summary>
    [XmlElement("Detalle")]
    [MaxLength(160)]
    [Required(AllowEmptyStrings = true)]
    [Description("Detalle de otros cargos")]
    public string Detalle { get; set; }

    /// <summary>
    ///En el caso que el cargo posea un porcentaje o monto para su cálculo se debe de indicar el mismo
    ///</summary>
    [XmlElement("PorcentajeOC")]
    [Description("En el caso que el cargo posea un porcentaje o monto para su cálculo se debe de indicar el mismo")]
    public decimal PorcentajeOc { get; set; }

    /// <summary>
    ///Gets or sets a value indicating whether the PorcentajeOc property is specified.
    ///</summary>
    [XmlIgnore]
    public bool PorcentajeOcSpecified { get; set; }

    /// <summary>
    ///Monto del cargo
    ///</summary>
    [XmlElement("MontoCargo")]
    [Required(AllowEmptyStrings = true)]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [Description("Monto del cargo")]
    public decimal MontoCargo { get; set; }
}
