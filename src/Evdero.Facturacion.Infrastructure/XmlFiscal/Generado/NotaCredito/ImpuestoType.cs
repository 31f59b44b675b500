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
public class ImpuestoType {
    /// <summary>
    ///Código del impuesto: 01	Impuesto al valor agregado, 02	Impuesto Selectivo de Consumo, 03	Impuesto único a los combustivos, 04	Impuesto específico de bebidas alcohólicas, 05	Impuesto específico sobre las bebidas envasadas sin contenido alcohólico y jabones de tocador, 06	Impuesto a los productos de tabaco, 07	IVA (cálculo especial), 08	IVA Regimen de Bienes Usados (Factor), 12	Impuesto Especifico al cemento, 99	Otros
    ///</summary>
    [XmlElement("Codigo")]
    [Required(AllowEmptyStrings = true)]
    [Description("Código del impuesto: 01 Impuesto al valor agregado, 02 Impuesto Selectivo de Consumo, 03 Impuesto único a los combustivos, 04 Impuesto específico de bebidas alcohólicas, 05 Impuesto específico sobre las bebidas envasadas sin contenido alcohólico y jabones de tocador, 06 Impuesto a los productos de tabaco, 07 IVA (cálculo especial), 08 IVA Regimen de Bienes Usados (Factor), 12 Impuesto Especifico al cemento, 99 Otros")]
    public CodigoImpuestoType Codigo { get; set; }

    /// <summary>
    ///Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 8. Se debe describir puntualmente el impuesto utilizado
    ///</summary>
    [XmlElement("CodigoImpuestoOTRO")]
    [MinLength(5)]
    [MaxLength(100)]
    [Description("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 8. Se debe describir puntualmente el impuesto utilizado")]
    public string CodigoImpuestoOtro { get; set; }

    /// <summary>
    ///En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos”, no se
    ///deberá utilizar este campo, ya que el impuesto se calcula como la suma de los montos de impuestos
    ///individuales de las líneas de detalle de los componentes del surtido que se deben incluir en
    ///estos casos. La eventual validación de la consistencia de los impuestos calculados y
    ///aplicación de tarifas se hará sobre las líneas individuales de detalle.
    ///</summary>
    [XmlElement("CodigoTarifaIVA")]
    [Description("En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos”, no se deberá utilizar este campo, ya que el impuesto se calcula como la suma de los montos de impuestos individuales de las líneas de detalle de los componentes del surtido que se deben incluir en estos casos. La eventual validación de la consistencia de los impuestos calculados y aplicación de tarifas se hará sobre las líneas individuales de detalle.")]
    public CodigoTarifaIvaType CodigoTarifaIva { get; set; }

    /// <summary>
    ///Gets or sets a value indicating whether the CodigoTarifaIva property is specified.
    ///</summary>
    [XmlIgnore]
    public bool CodigoTarifaIvaSpecified { get; set; }

    /// <summary>
    ///En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos”, no
    ///se deberá utilizar este campo, ya que el impuesto se calcula como la suma de los montos de
    ///impuestos individuales de las líneas de detalle de componentes del surtido que se deben
    ///incluir en estos casos. La eventual validación de la consistencia de los impuestos
    ///calculados y aplicación de tarifas se hará sobre las líneas individuales de detalle.
    ///</summary>
    [XmlElement("Tarifa")]
    [Description("En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos”, no se deberá utilizar este campo, ya que el impuesto se calcula como la suma de los montos de impuestos individuales de las líneas de detalle de componentes del surtido que se deben incluir en estos casos. La eventual validación de la consistencia de los impuestos calculados y aplicación de tarifas se hará sobre las líneas individuales de detalle.")]
    public decimal Tarifa { get; set; }

    /// <summary>
    ///Gets or sets a value indicating whether the Tarifa property is specified.
    ///</summary>
    [XmlIgnore]
    public bool TarifaSpecified { get; set; }

    /// <summary>
    ///Este campo es de condición obligatoria, cuando el producto/servicio posea un factor para su cálculo.
    ///Cuando en el código de impuesto se defina IVA Bienes Usados se deberá utilizar este campo con el factor establecido
    ///por el Ministerio de Hacienda 
    ///</summary>
    [XmlElement("FactorCalculoIVA")]
    [Description("Este campo es de condición obligatoria, cuando el producto/servicio posea un factor para su cálculo. Cuando en el código de impuesto se defina IVA Bienes Usados se deberá utilizar este campo con el factor establecido por el Ministerio de Hacienda")]
    public decimal FactorCalculoIva { get; set; }

    /// <summary>
    ///Gets or sets a value indicating whether the FactorCalculoIva property is specified.
    ///</summary>
    [XmlIgnore]
    public bool FactorCalculoIvaSpecified { get; set; }

    /// <summary>
    ///Tipo complejo con el detalle para calcular impuestos específicos no tarifarios. Este campo es de condición obligatoria, 
    ///cuando se utilicen los códigos de impuesto 03, 04, 05, 06 de la nota 8 y agrupará los campos requeridos para 
    ///el cálculo de estos impuestos 
    ///</summary>
    [XmlElement("DatosImpuestoEspecifico")]
    [Description("Tipo complejo con el detalle para calcular impuestos específicos no tarifarios. Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 03, 04, 05, 06 de la nota 8 y agrupará los campos requeridos para el cálculo de estos impuestos")]
    public ImpuestoTypeDatosImpuestoEspecifico DatosImpuestoEspecifico { get; set; }

    /// <summary>
    ///Monto del impuesto
    ///</summary>
    [XmlElement("Monto")]
    [Required(AllowEmptyStrings = true)]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [Description("Monto del impuesto")]
    public decimal Monto { get; set; }

    /// <summary>
    ///Uso exclusivo para exportación de mercancías que apliquen impuestos especiales. También podrá ser utilizado en las notas de crédito y débito según corresponda. Cuando se utilicen CAByS de servicios no se verificará
    ///</summary>
    [XmlElement("MontoExportacion")]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [Description("Uso exclusivo para exportación de mercancías que apliquen impuestos especiales. También podrá ser utilizado en las notas de crédito y débito según corresponda. Cuando se utilicen CAByS de servicios no se verificará")]
    public decimal MontoExportacion { get; set; }

    /// <summary>
    ///Gets or sets a value indicating whether the MontoExportacion property is specified.
    ///</summary>
    [XmlIgnore]
    public bool MontoExportacionSpecified { get; set; }

    [XmlElement("Exoneracion")]
    public ExoneracionType Exoneracion { get; set; }
}

[Serializable]
[XmlType(AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
[GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
[DesignerCategory("code")]
[DebuggerStepThrough()]
public class ImpuestoTypeDatosImpuestoEspecifico {
    /// <summary>
    ///En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos”, no se deberá utilizar este campo, para los códigos de impuesto 04, 05, 06 de la nota 8, ya que el impuesto se calcula como la suma de los montos de impuestos
    ///individuales de las líneas de detalle de componentes del surtido
    ///que se deben incluir en estos casos
    ///</summary>
    [XmlElement("CantidadUnidadMedida")]
    [Required(AllowEmptyStrings = true)]
    [Description("En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos”, no se deberá utilizar este campo, para los códigos de impuesto 04, 05, 06 de la nota 8, ya que el impuesto se calcula como la suma de los montos de impuestos individuales de las líneas de detalle de componentes del surtido que se deben incluir en estos casos")]
    public decimal CantidadUnidadMedida { get; set; }

    /// <summary>
    ///Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8
    ///</summary>
    [XmlElement("Porcentaje")]
    [Description("Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8")]
    public decimal Porcentaje { get; set; }

    /// <summary>
    ///Gets or sets a value indicating whether the Porcentaje property is specified.
    ///</summary>
    [XmlIgnore]
    public bool PorcentajeSpecified { get; set; }

    /// <summary>
    ///Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8 Este campo se obtiene de multiplicar la “Cantidad de la unidad de medida a utilizar” por el “Porcentaje” 
    ///</summary>
    [XmlElement("Proporcion")]
    [Description("Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8 Este campo se obtiene de multiplicar la “Cantidad de la unidad de medida a utilizar” por el “Porcentaje”")]
    public decimal Proporcion { get; set; }

    /// <summary>
    ///Gets or sets a value indicating whether the Proporcion property is specified.
    ///</summary>
    [XmlIgnore]
    public bool ProporcionSpecified { get; set; }

    /// <summary>
    ///Este campo es de condición obligatoria, cuando se utilice el código de impuesto 05 de la nota 8
    ///</summary>
    [XmlElement("VolumenUnidadConsumo")]
    [Description("Este campo es de condición obligatoria, cuando se utilice el código de impuesto 05 de la nota 8")]
    public decimal VolumenUnidadConsumo { get; set; }

    /// <summary>
    ///Gets or sets a value indicating whether the VolumenUnidadConsumo property is specified.
    ///</summary>
    [XmlIgnore]
    public bool VolumenUnidadConsumoSpecified { get; set; }

    /// <summary>
    ///Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 03, 04, 05 y 06 de la nota 8
    ///</summary>
    [XmlElement("ImpuestoUnidad")]
    [Required(AllowEmptyStrings = true)]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [Description("Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 03, 04, 05 y 06 de la nota 8")]
    public decimal ImpuestoUnidad { get; set; }
}
