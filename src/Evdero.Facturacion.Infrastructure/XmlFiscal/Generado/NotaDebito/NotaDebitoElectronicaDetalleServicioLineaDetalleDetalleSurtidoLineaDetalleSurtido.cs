namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaDebito
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica", AnonymousType=true)]
    public partial class NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido {

        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("TipoSurtido")]
        public NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtidoTipoSurtido TipoSurtido { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(1)]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoSurtido")]
        public string CodigoSurtido { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica", AnonymousType=true)]
    public partial class NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido {

        [System.ComponentModel.Description("Validación: Se deberá incluir un valor igual o menor al del \"Monto total componente surtido\"")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("MontoDescuentoSurtido")]
        public decimal MontoDescuentoSurtido { get; set; }

        [System.ComponentModel.Description("Este campo será de condición obligatoria, cuando se incluya información en el campo \"Monto de descuentos concedidos al componente de surtido")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoDescuentoSurtido")]
        public CodigoDescuentoType CodigoDescuentoSurtido { get; set; }

        [System.ComponentModel.Description("Este campo será de condición obligatoria, cuando se utilice el código 99 de la Nota 20 Validación: En caso de utilizarse el código 99, se verificará que este campo se encuentre en el comprobante, caso contrario se rechazará. Además, deberá contener mínimo 3 caracteres y un máximo de 80")]
        [System.ComponentModel.DataAnnotations.MinLength(3)]
        [System.ComponentModel.DataAnnotations.MaxLength(80)]
        [System.Xml.Serialization.XmlElementAttribute("DescuentoSurtidoOtros")]
        public string DescuentoSurtidoOtros { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica", AnonymousType=true)]
    public partial class NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido {

        [System.ComponentModel.Description("Ver nota 8. Es un campo fijo de dos posiciones. Al utilizar el código de Naturaleza del Descuento 01 correspondiente a \"Regalías\" o 03 de \"Bonificaciones\" y el código de impuesto 01, se debe utilizar para el cálculo del impuesto el campo denominado \"Monto total componente de surtido\" y la \"Tarifa del Impuesto al Valor Agregado para componente de surtido\" Validación: Se verificará el cumplimiento de la nota 8")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoImpuestoSurtido")]
        public CodigoImpuestoType CodigoImpuestoSurtido { get; set; }

        [System.ComponentModel.Description("Será obligatorio en caso de utilizar el código 99 de \"Otros\" de la nota 8. Se debe describir puntualmente el impuesto utilizado. Validación: Deberá contener mínimo 5 caracteres y un máximo de 100")]
        [System.ComponentModel.DataAnnotations.MinLength(5)]
        [System.ComponentModel.DataAnnotations.MaxLength(100)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoImpuestoOTROSurtido")]
        public string CodigoImpuestoOtroSurtido { get; set; }

        [System.ComponentModel.Description("Se convierte en obligatorio cuando se usa el código 01 de impuestos de surtido Validación: Se verificará el cumplimiento de nota 8.1. cuando se utilice el código 01 de campo código del impuesto.")]
        [System.Xml.Serialization.XmlElementAttribute("CodigoTarifaIVASurtido")]
        public CodigoTarifaIvaType CodigoTarifaIvaSurtido { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoTarifaIvaSurtidoSpecified { get; set; }

        [System.ComponentModel.Description("Este campo es de condición obligatoria, cuando el componente este gravado con alguna tarifa de impuesto, según corresponda. Debe de expresarse el porcentaje como número entero (Ejemplo: la tarifa del 13% se debe de reflejar como 13, la tarifa del 1% como 1, o bien la tarifa del 0.5% como 0.5)")]
        [System.Xml.Serialization.XmlElementAttribute("TarifaSurtido")]
        public decimal TarifaSurtido { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TarifaSurtidoSpecified { get; set; }

        [System.ComponentModel.Description("Datos para Impuestos Específicos para componente de surtido")]
        [System.Xml.Serialization.XmlElementAttribute("DatosImpuestoEspecificoSurtido")]
        public NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtidoDatosImpuestoEspecificoSurtido DatosImpuestoEspecificoSurtido { get; set; }

        [System.ComponentModel.Description("Este campo será de condición obligatoria, cuando el componente este gravado con algún impuesto. Es un número decimal compuesto por 13 enteros y 5 decimales")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("MontoImpuestoSurtido")]
        public decimal MontoImpuestoSurtido { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtidoDatosImpuestoEspecificoSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica", AnonymousType=true)]
    public partial class NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtidoDatosImpuestoEspecificoSurtido {

        [System.ComponentModel.Description("Cantidad de la unidad de medida a utilizar para componente de surtido. Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 04, 05 y 06 de la nota 8")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("CantidadUnidadMedidaSurtido")]
        public decimal CantidadUnidadMedidaSurtido { get; set; }

        [System.ComponentModel.Description("Porcentaje en componente de surtido. Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8. Debe de expresarse el porcentaje como número entero (Ejemplo: la tarifa del 13% se debe de reflejar como 13, la tarifa del 1% como 1, o bien la tarifa del 0.5% como 0.5)")]
        [System.Xml.Serialization.XmlElementAttribute("PorcentajeSurtido")]
        public decimal PorcentajeSurtido { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PorcentajeSurtidoSpecified { get; set; }

        [System.ComponentModel.Description("Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8 Este campo se obtiene de multiplicar la \"Cantidad de la unidad de medida a utilizar\" por el \"Porcentaje\"")]
        [System.Xml.Serialization.XmlElementAttribute("ProporcionSurtido")]
        public decimal ProporcionSurtido { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProporcionSurtidoSpecified { get; set; }

        [System.ComponentModel.Description("Volumen por Unidad de Consumo componente de surtido. Este campo es de condición obligatoria, cuando se utilice el código de impuesto 05 de la nota 8")]
        [System.Xml.Serialization.XmlElementAttribute("VolumenUnidadConsumoSurtido")]
        public decimal VolumenUnidadConsumoSurtido { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VolumenUnidadConsumoSurtidoSpecified { get; set; }

        [System.ComponentModel.Description("Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 04, 05 y 06 de la nota 8")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("ImpuestoUnidadSurtido")]
        public decimal ImpuestoUnidadSurtido { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica", AnonymousType=true)]
    public partial class NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido> _codigoComercialSurtido;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido> _descuentoSurtido;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido> _impuestoSurtido;

        [System.ComponentModel.Description("Código de Producto /Servicio componente de Surtido")]
        [System.ComponentModel.DataAnnotations.MinLength(13)]
        [System.ComponentModel.DataAnnotations.MaxLength(13)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoCABYSSurtido")]
        public string CodigoCabysSurtido { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CodigoComercialSurtido")]
        public System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido> CodigoComercialSurtido {
            get {
                return _codigoComercialSurtido;
            }
            private set {
                _codigoComercialSurtido = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoComercialSurtidoSpecified {
            get {
                return this.CodigoComercialSurtido.Count != 0;
            }
        }

        public NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido() {
            _codigoComercialSurtido = new System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido>();
            _descuentoSurtido = new System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido>();
            _impuestoSurtido = new System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido>();
        }

        [System.ComponentModel.Description("Es un número decimal compuesto por 13 enteros y 3 decimales.")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("CantidadSurtido")]
        public decimal CantidadSurtido { get; set; }

        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("UnidadMedidaSurtido")]
        public NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoUnidadMedidaSurtido UnidadMedidaSurtido { get; set; }

        [System.ComponentModel.Description("Nodo utilizado para indicar una unidad de medida que nace del propio giro comercial del establecimiento, no es una cantidad estandarizada de una determinada magnitud física, definida y adoptada por convención o por ley ejemplo: \"1 Tarima\"")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        [System.Xml.Serialization.XmlElementAttribute("UnidadMedidaComercialSurtido")]
        public string UnidadMedidaComercialSurtido { get; set; }

        [System.ComponentModel.DataAnnotations.MinLength(3)]
        [System.ComponentModel.DataAnnotations.MaxLength(200)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false)]
        [System.Xml.Serialization.XmlElementAttribute("DetalleSurtido")]
        public string DetalleSurtido { get; set; }

        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("PrecioUnitarioSurtido")]
        public decimal PrecioUnitarioSurtido { get; set; }

        [System.ComponentModel.Description("Se obtiene de la multiplicación del campo \"Cantidad componente de surtido\" por el campo \"Precio unitario componente de surtido\".")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("MontoTotalSurtido")]
        public decimal MontoTotalSurtido { get; set; }

        [System.ComponentModel.Description("Se puede incluir un máximo de 5 repeticiones de descuentos, cada descuento adicional se calcula sobre la base menos el descuento anterior.")]
        [System.Xml.Serialization.XmlElementAttribute("DescuentoSurtido")]
        public System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido> DescuentoSurtido {
            get {
                return _descuentoSurtido;
            }
            private set {
                _descuentoSurtido = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DescuentoSurtidoSpecified {
            get {
                return this.DescuentoSurtido.Count != 0;
            }
        }

        [System.ComponentModel.Description("Se obtiene de la resta del campo \"Monto total componente surtido\" menos \"Monto de descuentos concedidos al componente de surtido\"")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("SubTotalSurtido")]
        public decimal SubTotalSurtido { get; set; }

        [System.ComponentModel.Description("En este campo se indicará si el Impuesto al Valor Agregado fue cobrado a nivel de fábrica, por lo que deberá ser utilizado únicamente por los obligados tributarios a realizar el pago de esta forma. Se convierte en obligatorio cuando el IVA se cobra o se cobró a nivel de fábrica. Al hacer uso del presente campo el producto se entenderá exento para el código 02, por lo cual no deberá llenar el subnodo de impuestos para el cálculo del IVA. ▪Para el código 01 el emisor puede separar los impuestos que está cobrando en la fábrica.")]
        [System.Xml.Serialization.XmlElementAttribute("IVACobradoFabricaSurtido")]
        public NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoIvaCobradoFabricaSurtido IvaCobradoFabricaSurtido { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IvaCobradoFabricaSurtidoSpecified { get; set; }

        [System.ComponentModel.Description("Este campo será de condición obligatoria, cuando el producto este gravado con algún impuesto. Se obtiene de la suma entre el campo \"Subtotal componente del surtido\", más el impuesto selectivo de consumo (02), el Impuesto específico de Bebidas Alcohólicas (04) y el Impuesto Específico sobre las bebidas envasadas sin contenido alcohólico y jabones de tocador (05), cuando corresponda. Este campo se podrá editar cuando se seleccione en el campo \"IVA cobrado a nivel de fábrica\" el Código 01 o en el campo de \"Código del impuesto\" el código 07. Validación: En caso de utilizarse el código 01, en el campo de IVA cobrado a nivel de fábrica, se verificará que este campo se encuentre en el comprobante, caso contrario se rechazará. Además, se deberá incluir un valor mayor a \"cero\".")]
        [System.ComponentModel.DataAnnotations.Range(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("BaseImponibleSurtido")]
        public decimal BaseImponibleSurtido { get; set; }

        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("ImpuestoSurtido")]
        public System.Collections.ObjectModel.Collection<NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido> ImpuestoSurtido {
            get {
                return _impuestoSurtido;
            }
            private set {
                _impuestoSurtido = value;
            }
        }
    }
}
