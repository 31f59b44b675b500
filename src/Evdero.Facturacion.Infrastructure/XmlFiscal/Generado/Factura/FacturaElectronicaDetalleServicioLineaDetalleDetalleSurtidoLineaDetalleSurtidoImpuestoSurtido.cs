#pragma warning disable 1591

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica", AnonymousType=true)]
    public class FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido
    {
        /// <summary>
        /// Ver nota 8. Es un campo fijo de dos posiciones. Al utilizar el código de Naturaleza del Descuento 01 correspondiente a &quot;Regalías&quot; o 03 de &quot;Bonificaciones&quot; y el código de impuesto 01, se debe utilizar para el cálculo del impuesto el campo denominado &quot;Monto total componente de surtido&quot; y la &quot;Tarifa del Impuesto al Valor Agregado para componente de surtido&quot; Validación: Se verificará el cumplimiento de la nota 8
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Ver nota 8. Es un campo fijo de dos posiciones. Al utilizar el código de Naturaleza " +
            "del Descuento 01 correspondiente a \"Regalías\" o 03 de \"Bonificaciones\" y el códig" +
            "o de impuesto 01, se debe utilizar para el cálculo del impuesto el campo denomin" +
            "ado \"Monto total componente de surtido\" y la \"Tarifa del Impuesto al Valor Agregad" +
            "o para componente de surtido\" Validación: Se verificará el cumplimiento de la nota" +
            " 8")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoImpuestoSurtido")]
        public CodigoImpuestoType CodigoImpuestoSurtido { get; set; }

        /// <summary>
        /// Será obligatorio en caso de utilizar el código 99 de &quot;Otros&quot; de la nota 8.&#xD;
        /// Se debe describir puntualmente el impuesto utilizado.&#xD;
        /// Validación: Deberá contener mínimo 5 caracteres y un máximo de 100
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de \"Otros\" de la nota 8. Se debe describ" +
            "ir puntualmente el impuesto utilizado. Validación: Deberá contener mínimo 5 carac" +
            "teres y un máximo de 100")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoImpuestoOTROSurtido")]
        public string CodigoImpuestoOtroSurtido { get; set; }

        /// <summary>
        /// Se convierte en obligatorio cuando se usa el código 01 de impuestos de surtido &#xD;
        /// Validación: Se verificará el cumplimiento de nota 8.1. cuando se utilice el código 01 de campo código del impuesto.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Se convierte en obligatorio cuando se usa el código 01 de impuestos de surtido Validac" +
            "ión: Se verificará el cumplimiento de nota 8.1. cuando se utilice el código 01 de" +
            " campo código del impuesto.")]
        [System.Xml.Serialization.XmlElementAttribute("CodigoTarifaIVASurtido")]
        public CodigoTarifaIvaType CodigoTarifaIvaSurtido { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoTarifaIvaSurtidoSpecified { get; set; }

        /// <summary>
        /// Este campo es de condición obligatoria, cuando el componente este gravado con alguna tarifa de impuesto, según corresponda. Debe de expresarse el porcentaje como número entero (Ejemplo: la tarifa del 13% se debe de reflejar como 13, la tarifa del 1% como 1, o bien la tarifa del 0.5% como 0.5)
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando el componente este gravado con alguna" +
            " tarifa de impuesto, según corresponda. Debe de expresarse el porcentaje como nú" +
            "mero entero (Ejemplo: la tarifa del 13% se debe de reflejar como 13, la tarifa de" +
            "l 1% como 1, o bien la tarifa del 0.5% como 0.5)")]
        [System.Xml.Serialization.XmlElementAttribute("TarifaSurtido")]
        public decimal TarifaSurtido { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TarifaSurtidoSpecified { get; set; }

        /// <summary>
        /// Datos para Impuestos Específicos para componente de surtido
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Datos para Impuestos Específicos para componente de surtido")]
        [System.Xml.Serialization.XmlElementAttribute("DatosImpuestoEspecificoSurtido")]
        public FacturaElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtidoDatosImpuestoEspecificoSurtido DatosImpuestoEspecificoSurtido { get; set; }

        /// <summary>
        /// Este campo será de condición obligatoria, cuando el componente este gravado con algún impuesto. Es un número decimal compuesto por 13 enteros y 5 decimales
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando el componente este gravado con algún" +
            " impuesto. Es un número decimal compuesto por 13 enteros y 5 decimales")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("MontoImpuestoSurtido")]
        public decimal MontoImpuestoSurtido { get; set; }
    }
}

#pragma warning restore 1591
