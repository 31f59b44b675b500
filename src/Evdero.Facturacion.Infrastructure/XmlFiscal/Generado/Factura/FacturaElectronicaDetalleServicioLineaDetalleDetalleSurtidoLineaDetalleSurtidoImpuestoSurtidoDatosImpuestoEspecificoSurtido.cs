#pragma warning disable 1591

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtidoDatosImpuestoEspecificoSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica", AnonymousType=true)]
    public class FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtidoDatosImpuestoEspecificoSurtido
    {
        /// <summary>
        /// Cantidad de la unidad de medida a utilizar para componente de surtido. Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 04, 05 y 06 de la nota 8
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Cantidad de la unidad de medida a utilizar para componente de surtido. Este campo es d" +
            "e condición obligatoria, cuando se utilicen los códigos de impuesto 04, 05 y 06 d" +
            "e la nota 8")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("CantidadUnidadMedidaSurtido")]
        public decimal CantidadUnidadMedidaSurtido { get; set; }

        /// <summary>
        /// Porcentaje en componente de surtido. Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8. Debe de expresarse el porcentaje como número entero (Ejemplo: la tarifa del 13% se debe de reflejar como 13, la tarifa del 1% como 1, o bien la tarifa del 0.5% como 0.5)
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Porcentaje en componente de surtido. Este campo es de condición obligatoria, cuando" +
            " se utilice el código de impuesto 04 de la nota 8. Debe de expresarse el porcenta" +
            "je como número entero (Ejemplo: la tarifa del 13% se debe de reflejar como 13, la" +
            " tarifa del 1% como 1, o bien la tarifa del 0.5% como 0.5)")]
        [System.Xml.Serialization.XmlElementAttribute("PorcentajeSurtido")]
        public decimal PorcentajeSurtido { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PorcentajeSurtidoSpecified { get; set; }

        /// <summary>
        /// Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 de la nota 8&#xD;
        /// Este campo se obtiene de multiplicar la &quot;Cantidad de la unidad de medida a utilizar&quot; por el &quot;Porcentaje&quot;
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando se utilice el código de impuesto 04 d" +
            "e la nota 8 Este campo se obtiene de multiplicar la \"Cantidad de la unidad de med" +
            "ida a utilizar\" por el \"Porcentaje\"")]
        [System.Xml.Serialization.XmlElementAttribute("ProporcionSurtido")]
        public decimal ProporcionSurtido { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProporcionSurtidoSpecified { get; set; }

        /// <summary>
        /// Volumen por Unidad de Consumo componente de surtido. Este campo es de condición obligatoria, cuando se utilice el código de impuesto 05 de la nota 8
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Volumen por Unidad de Consumo componente de surtido. Este campo es de condición oblig" +
            "atoria, cuando se utilice el código de impuesto 05 de la nota 8")]
        [System.Xml.Serialization.XmlElementAttribute("VolumenUnidadConsumoSurtido")]
        public decimal VolumenUnidadConsumoSurtido { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VolumenUnidadConsumoSurtidoSpecified { get; set; }

        /// <summary>
        /// Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 04, 05 y 06 de la nota 8
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando se utilicen los códigos de impuesto 04" +
            ", 05 y 06 de la nota 8")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("ImpuestoUnidadSurtido")]
        public decimal ImpuestoUnidadSurtido { get; set; }
    }
}

#pragma warning restore 1591
