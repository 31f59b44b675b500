namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaDebito {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ReceptorType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    public class ReceptorType {
        private string nombreField;

        private IdentificacionType identificacionField;

        private string nombreComercialField;

        private UbicacionType ubicacionField;

        private string otrosSenasExtranjeroField;

        private TelefonoType telefonoField;

        private string correoElectronicoField;

        [System.ComponentModel.DescriptionAttribute("Nombre o razon social")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
        [System.Xml.Serialization.XmlElementAttribute("Nombre")]
        public string Nombre {
            get {
                return this.nombreField;
            }
            set {
                this.nombreField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Identificacion")]
        public IdentificacionType Identificacion {
            get {
                return this.identificacionField;
            }
            set {
                this.identificacionField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("En caso de que se cuente con nombre comercial debe indicarse")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
        [System.Xml.Serialization.XmlElementAttribute("NombreComercial")]
        public string NombreComercial {
            get {
                return this.nombreComercialField;
            }
            set {
                this.nombreComercialField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Ubicacion")]
        public UbicacionType Ubicacion {
            get {
                return this.ubicacionField;
            }
            set {
                this.ubicacionField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Campo para incluir la direccion del extranjero, en caso de requerirse.")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(300)]
        [System.Xml.Serialization.XmlElementAttribute("OtrasSenasExtranjero")]
        public string OtrasSenasExtranjero {
            get {
                return this.otrosSenasExtranjeroField;
            }
            set {
                this.otrosSenasExtranjeroField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Telefono")]
        public TelefonoType Telefono {
            get {
                return this.telefonoField;
            }
            set {
                this.telefonoField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando el cliente lo requiera. Debe cumplir con la siguiente estructura: \\s*\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*\\s*")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(160)]
        [System.Xml.Serialization.XmlElementAttribute("CorreoElectronico")]
        public string CorreoElectronico {
            get {
                return this.correoElectronicoField;
            }
            set {
                this.correoElectronicoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ExoneracionType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    public class ExoneracionType {
        private TipoExoneracionType tipoDocumentoEx1Field;

        private string tipoDocumentoOtroField;

        private string numeroDocumentoField;

        private int articuloField;

        private bool articuloFieldSpecified;

        private int incisoField;

        private bool incisoFieldSpecified;

        private ExoneracionTypeNombreInstitucion nombreInstitucionField;

        private string nombreInstitucionOtrosField;

        private System.DateTime fechaEmisionExField;

        private decimal tarifaExoneradaField;

        private decimal montoExoneracionField;

        [System.ComponentModel.DescriptionAttribute("Tipo de documento de exoneración o autorización.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("TipoDocumentoEX1")]
        public TipoExoneracionType TipoDocumentoEx1 {
            get {
                return this.tipoDocumentoEx1Field;
            }
            set {
                this.tipoDocumentoEx1Field = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 10.1. Se debe describir puntualmente el tipo de documento o autorización utilizado")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.Xml.Serialization.XmlElementAttribute("TipoDocumentoOTRO")]
        public string TipoDocumentoOtro {
            get {
                return this.tipoDocumentoOtroField;
            }
            set {
                this.tipoDocumentoOtroField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Número de documento de exoneración o autorización")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(40)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
        [System.Xml.Serialization.XmlElementAttribute("NumeroDocumento")]
        public string NumeroDocumento {
            get {
                return this.numeroDocumentoField;
            }
            set {
                this.numeroDocumentoField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Número de artículo que establece la exoneración o autorización")]
        [System.Xml.Serialization.XmlElementAttribute("Articulo")]
        public int Articulo {
            get {
                return this.articuloField;
            }
            set {
                this.articuloField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArticuloSpecified {
            get {
                return this.articuloFieldSpecified;
            }
            set {
                this.articuloFieldSpecified = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Número de inciso que establece la exoneración o autorización")]
        [System.Xml.Serialization.XmlElementAttribute("Inciso")]
        public int Inciso {
            get {
                return this.incisoField;
            }
            set {
                this.incisoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncisoSpecified {
            get {
                return this.incisoFieldSpecified;
            }
            set {
                this.incisoFieldSpecified = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Nombre de la institución o dependencia que emitió la exoneración")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("NombreInstitucion")]
        public ExoneracionTypeNombreInstitucion NombreInstitucion {
            get {
                return this.nombreInstitucionField;
            }
            set {
                this.nombreInstitucionField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Detalle Nombre de institución o dependencia que emitió la exoneración OTRO")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(160)]
        [System.Xml.Serialization.XmlElementAttribute("NombreInstitucionOtros")]
        public string NombreInstitucionOtros {
            get {
                return this.nombreInstitucionOtrosField;
            }
            set {
                this.nombreInstitucionOtrosField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Fecha y hora de la emisión del documento de exoneración o autorización.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("FechaEmisionEX", DataType="dateTime")]
        public System.DateTime FechaEmisionEx {
            get {
                return this.fechaEmisionExField;
            }
            set {
                this.fechaEmisionExField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Tarifa exonerada")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("TarifaExonerada")]
        public decimal TarifaExonerada {
            get {
                return this.tarifaExoneradaField;
            }
            set {
                this.tarifaExoneradaField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Monto del impuesto exonerado")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("MontoExoneracion")]
        public decimal MontoExoneracion {
            get {
                return this.montoExoneracionField;
            }
            set {
                this.montoExoneracionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ImpuestoType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    public class ImpuestoType {
        private CodigoImpuestoType codigoField;

        private string codigoImpuestoOtroField;

        private CodigoTarifaIvaType codigoTarifaIvaField;

        private bool codigoTarifaIvaFieldSpecified;

        private decimal tarifaField;

        private bool tarifaFieldSpecified;

        private decimal factorCalculoIvaField;

        private bool factorCalculoIvaFieldSpecified;

        private ImpuestoTypeDatosImpuestoEspecifico datosImpuestoEspecificoField;

        private decimal montoField;

        private decimal montoExportacionField;

        private bool montoExportacionFieldSpecified;

        private ExoneracionType exoneracionField;

        [System.ComponentModel.DescriptionAttribute("Código del impuesto: 01 Impuesto al valor agregado, 02 Impuesto Selectivo de Consumo, 03 Impuesto único a los combustivos, 04 Impuesto específico de bebidas alcohólicas, 05 Impuesto específico sobre las bebidas envasadas sin contenido alcohólico y jabones de tocador, 06 Impuesto a los productos de tabaco, 07 IVA (cálculo especial), 08 IVA Regimen de Bienes Usados (Factor), 12 Impuesto Especifico al cemento, 99 Otros")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Codigo")]
        public CodigoImpuestoType Codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 8. Se debe describir puntualmente el impuesto utilizado")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoImpuestoOTRO")]
        public string CodigoImpuestoOtro {
            get {
                return this.codigoImpuestoOtroField;
            }
            set {
                this.codigoImpuestoOtroField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos”, no se deberá utilizar este campo, ya que el impuesto se calcula como la suma de los montos de impuestos individuales de las líneas de detalle de los componentes del surtido que se deben incluir en estos casos. La eventual validación de la consistencia de los impuestos calculados y aplicación de tarifas se hará sobre las líneas individuales de detalle.")]
        [System.Xml.Serialization.XmlElementAttribute("CodigoTarifaIVA")]
        public CodigoTarifaIvaType CodigoTarifaIva {
            get {
                return this.codigoTarifaIvaField;
            }
            set {
                this.codigoTarifaIvaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoTarifaIvaSpecified {
            get {
                return this.codigoTarifaIvaFieldSpecified;
            }
            set {
                this.codigoTarifaIvaFieldSpecified = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos”, no se deberá utilizar este campo, ya que el impuesto se calcula como la suma de los montos de impuestos individuales de las líneas de detalle de componentes del surtido que se deben incluir en estos casos. La eventual validación de la consistencia de los impuestos calculados y aplicación de tarifas se hará sobre las líneas individuales de detalle.")]
        [System.Xml.Serialization.XmlElementAttribute("Tarifa")]
        public decimal Tarifa {
            get {
                return this.tarifaField;
            }
            set {
                this.tarifaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TarifaSpecified {
            get {
                return this.tarifaFieldSpecified;
            }
            set {
                this.tarifaFieldSpecified = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando el producto/servicio posea un factor para su cálculo. Cuando en el código de impuesto se defina IVA Bienes Usados se deberá utilizar este campo con el factor establecido por el Ministerio de Hacienda")]
        [System.Xml.Serialization.XmlElementAttribute("FactorCalculoIVA")]
        public decimal FactorCalculoIva {
            get {
                return this.factorCalculoIvaField;
            }
            set {
                this.factorCalculoIvaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FactorCalculoIvaSpecified {
            get {
                return this.factorCalculoIvaFieldSpecified;
            }
            set {
                this.factorCalculoIvaFieldSpecified = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Tipo complejo con el detalle para calcular impuestos específicos no tarifarios. Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 03, 04, 05, 06 de la nota 8 y agrupará los campos requeridos para el cálculo de estos impuestos")]
        [System.Xml.Serialization.XmlElementAttribute("DatosImpuestoEspecifico")]
        public ImpuestoTypeDatosImpuestoEspecifico DatosImpuestoEspecifico {
            get {
                return this.datosImpuestoEspecificoField;
            }
            set {
                this.datosImpuestoEspecificoField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Monto del impuesto")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Monto")]
        public decimal Monto {
            get {
                return this.montoField;
            }
            set {
                this.montoField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Uso exclusivo para exportación de mercancías que apliquen impuestos especiales. También podrá ser utilizado en las notas de crédito y débito según corresponda. Cuando se utilicen CAByS de servicios no se verificará")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("MontoExportacion")]
        public decimal MontoExportacion {
            get {
                return this.montoExportacionField;
            }
            set {
                this.montoExportacionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoExportacionSpecified {
            get {
                return this.montoExportacionFieldSpecified;
            }
            set {
                this.montoExportacionFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Exoneracion")]
        public ExoneracionType Exoneracion {
            get {
                return this.exoneracionField;
            }
            set {
                this.exoneracionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ImpuestoTypeDatosImpuestoEspecifico", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica", AnonymousType=true)]
    public class ImpuestoTypeDatosImpuestoEspecifico {
        private decimal cantidadUnidadMedidaField;

        private decimal porcentajeField;

        private bool porcentajeFieldSpecified;

        private decimal proporcionField;

        private bool proporcionFieldSpecified;

        private decimal volumenUnidadConsumoField;

        private bool volumenUnidadConsumoFieldSpecified;

        private decimal impuestoUnidadField;

        [System.ComponentModel.DescriptionAttribute("En el caso que se utilice el nodo “Detalle de productos del surtido, paquetes o combos”, no se deberá utilizar este campo, para los códigos de impuesto 04, 05, 06 de la nota 8, ya que el impuesto se calcula como la suma de los montos de impuestos individuales de las líneas de detalle de componentes del surtido que se deben incluir en estos casos")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("CantidadUnidadMedida")]
        public decimal CantidadUnidadMedida {
            get {
                return this.cantidadUnidadMedidaField;
            }
            set {
                this.cantidadUnidadMedidaField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8")]
        [System.Xml.Serialization.XmlElementAttribute("Porcentaje")]
        public decimal Porcentaje {
            get {
                return this.porcentajeField;
            }
            set {
                this.porcentajeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PorcentajeSpecified {
            get {
                return this.porcentajeFieldSpecified;
            }
            set {
                this.porcentajeFieldSpecified = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8 Este campo se obtiene de multiplicar la “Cantidad de la unidad de medida a utilizar” por el “Porcentaje”")]
        [System.Xml.Serialization.XmlElementAttribute("Proporcion")]
        public decimal Proporcion {
            get {
                return this.proporcionField;
            }
            set {
                this.proporcionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProporcionSpecified {
            get {
                return this.proporcionFieldSpecified;
            }
            set {
                this.proporcionFieldSpecified = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando se utilice el código de impuesto 05 de la nota 8")]
        [System.Xml.Serialization.XmlElementAttribute("VolumenUnidadConsumo")]
        public decimal VolumenUnidadConsumo {
            get {
                return this.volumenUnidadConsumoField;
            }
            set {
                this.volumenUnidadConsumoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VolumenUnidadConsumoSpecified {
            get {
                return this.volumenUnidadConsumoFieldSpecified;
            }
            set {
                this.volumenUnidadConsumoFieldSpecified = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 03, 04, 05 y 06 de la nota 8")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("ImpuestoUnidad")]
        public decimal ImpuestoUnidad {
            get {
                return this.impuestoUnidadField;
            }
            set {
                this.impuestoUnidadField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CodigoType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    public class CodigoType {
        private CodigoTypeTipo tipoField;

        private string codigoField;

        [System.ComponentModel.DescriptionAttribute("Será obligatorio para las líneas de detalle que utilicen uno de los códigos de producto/servicio de \"surtidos\" que estén habilitados en el CAByS. En el caso de la inclusión de paquetes, surtidos o combos, entendidos como la combinación de más de dos productos con diferentes códigos de producto/servicio, se debe seleccionar el código 03 \"Código del producto asignado por la industria\" de la nota 12 e incluir en el campo \"código\" el respectivo código \"SKU\", GTIN o equivalentes, con el que el paquete este identificado en la industria. Estos códigos deben ser verificables en los catálogos disponibles en la industria.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Tipo")]
        public CodigoTypeTipo Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Será obligatorio para las líneas de detalle que utilicen uno de los códigos de producto/servicio de “surtidos” que estén habilitados en el CAByS.")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Codigo")]
        public string Codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DescuentoType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    public class DescuentoType {
        private decimal montoDescuentoField;

        private CodigoDescuentoType codigoDescuentoField;

        private string codigoDescuentoOtroField;

        private string naturalezaDescuentoField;

        [System.ComponentModel.DescriptionAttribute("Monto de descuento concedido. Este campo será de condición obligatoria, cuando se indique un descuento, en el campo \"Código del descuento\"")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("MontoDescuento")]
        public decimal MontoDescuento {
            get {
                return this.montoDescuentoField;
            }
            set {
                this.montoDescuentoField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando se incluya información en el campo \"monto de descuentos concedidos\"")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoDescuento")]
        public CodigoDescuentoType CodigoDescuento {
            get {
                return this.codigoDescuentoField;
            }
            set {
                this.codigoDescuentoField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de \"Otros\" de la nota 20. Se debe describir puntualmente el descuento utilizado")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoDescuentoOTRO")]
        public string CodigoDescuentoOtro {
            get {
                return this.codigoDescuentoOtroField;
            }
            set {
                this.codigoDescuentoOtroField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Naturaleza del descuento, que es obligatorio si existe descuento")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
        [System.Xml.Serialization.XmlElementAttribute("NaturalezaDescuento")]
        public string NaturalezaDescuento {
            get {
                return this.naturalezaDescuentoField;
            }
            set {
                this.naturalezaDescuentoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OtrosCargosType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    public class OtrosCargosType {
        private OtrosCargosTypeTipoDocumentoOc tipoDocumentoOcField;

        private string tipoDocumentoOtrosField;

        private IdentificacionType identificacionTerceroField;

        private string nombreTerceroField;

        private string detalleField;

        private decimal porcentajeOcField;

        private bool porcentajeOcFieldSpecified;

        private decimal montoCargoField;

        [System.ComponentModel.DescriptionAttribute("Se verificará el cumplimiento de la nota 16. Además, cuando se seleccione el código 04, 08, 09 y 10 de la nota 16 en “Tipo de documento otros cargos” y no se cuente con una línea de servicio o producto, no es obligatorio usar el nodo “Detalle de la mercancía o servicio prestado”.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("TipoDocumentoOC")]
        public OtrosCargosTypeTipoDocumentoOc TipoDocumentoOc {
            get {
                return this.tipoDocumentoOcField;
            }
            set {
                this.tipoDocumentoOcField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 16. Se debe describir puntualmente el tipo de documento utilizado")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.Xml.Serialization.XmlElementAttribute("TipoDocumentoOTROS")]
        public string TipoDocumentoOtros {
            get {
                return this.tipoDocumentoOtrosField;
            }
            set {
                this.tipoDocumentoOtrosField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("IdentificacionTercero")]
        public IdentificacionType IdentificacionTercero {
            get {
                return this.identificacionTerceroField;
            }
            set {
                this.identificacionTerceroField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Nombre o razón social del receptor")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.Xml.Serialization.XmlElementAttribute("NombreTercero")]
        public string NombreTercero {
            get {
                return this.nombreTerceroField;
            }
            set {
                this.nombreTerceroField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Detalle de otros cargos")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(160)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Detalle")]
        public string Detalle {
            get {
                return this.detalleField;
            }
            set {
                this.detalleField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("En el caso que el cargo posea un porcentaje o monto para su cálculo se debe de indicar el mismo")]
        [System.Xml.Serialization.XmlElementAttribute("PorcentajeOC")]
        public decimal PorcentajeOc {
            get {
                return this.porcentajeOcField;
            }
            set {
                this.porcentajeOcField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PorcentajeOcSpecified {
            get {
                return this.porcentajeOcFieldSpecified;
            }
            set {
                this.porcentajeOcFieldSpecified = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Monto del cargo")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("MontoCargo")]
        public decimal MontoCargo {
            get {
                return this.montoCargoField;
            }
            set {
                this.montoCargoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CodigoMonedaType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    public class CodigoMonedaType {
        private CodigoMonedaTypeCodigoMoneda codigoMonedaField;

        private decimal tipoCambioField;

        [System.ComponentModel.DescriptionAttribute("Código de la moneda de acuerdo al ISO 4217")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoMoneda")]
        public CodigoMonedaTypeCodigoMoneda CodigoMoneda {
            get {
                return this.codigoMonedaField;
            }
            set {
                this.codigoMonedaField = value;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Tipo de cambio")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("TipoCambio")]
        public decimal TipoCambio {
            get {
                return this.tipoCambioField;
            }
            set {
                this.tipoCambioField = value;
            }
        }
    }
}
