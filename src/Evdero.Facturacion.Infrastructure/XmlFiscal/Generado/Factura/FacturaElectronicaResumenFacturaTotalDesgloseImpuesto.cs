#pragma warning disable 1591

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FacturaElectronicaResumenFacturaTotalDesgloseImpuesto", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica", AnonymousType=true)]
    public class FacturaElectronicaResumenFacturaTotalDesgloseImpuesto
    {
        /// <summary>
        /// Indicará los códigos de impuesto registrados en las líneas de detalle.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Indicará los códigos de impuesto registrados en las líneas de detalle.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Codigo")]
        public CodigoImpuestoType Codigo { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CodigoTarifaIVA")]
        public CodigoTarifaIvaType CodigoTarifaIva { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoTarifaIvaSpecified { get; set; }
        
        /// <summary>
        /// Se obtiene de la sumatoria del monto por código de impuesto cobrado en el comprobante electrónico
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Se obtiene de la sumatoria del monto por código de impuesto cobrado en el comprobante" +
            " electrónico")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("TotalMontoImpuesto")]
        public decimal TotalMontoImpuesto { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FacturaElectronicaResumenFacturaMedioPago", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica", AnonymousType=true)]
    public class FacturaElectronicaResumenFacturaMedioPago
    {
        /// <summary>
        /// Corresponde al medio de pago empleado: 01 - Efectivo, 02 - Tarjeta, 03 - Cheque, 04 - Transferencia - depósito bancario, 05 - Recaudado por terceros, 06 - SINPE MOVIL, 07 - Plataforma Digital, 99 - Otros
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Corresponde al medio de pago empleado: 01 - Efectivo, 02 - Tarjeta, 03 - Cheque, 04 - Tra" +
            "nsferencia - depósito bancario, 05 - Recaudado por terceros, 06 - SINPE MOVIL, 07" +
            " - Plataforma Digital, 99 - Otros")]
        [System.Xml.Serialization.XmlElementAttribute("TipoMedioPago")]
        public FacturaElectronicaResumenFacturaMedioPagoTipoMedioPago TipoMedioPago { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoMedioPagoSpecified { get; set; }
        
        /// <summary>
        /// Será obligatorio en caso de utilizar el código 99 de &quot;Otros&quot; de la nota 6. Se debe describir puntualmente el medio de pago utilizado
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de \"Otros\" de la nota 6. Se debe describ" +
            "ir puntualmente el medio de pago utilizado")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.Xml.Serialization.XmlElementAttribute("MedioPagoOtros")]
        public string MedioPagoOtros { get; set; }
        
        /// <summary>
        /// Se deberá detallar el monto correspondiente al tipo de pago seleccionado.&#xD;
        /// Se volverá obligatorio cuando se utilice más de un medio de pago.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Se deberá detallar el monto correspondiente al tipo de pago seleccionado. Se volverá ob" +
            "ligatorio cuando se utilice más de un medio de pago.")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.Xml.Serialization.XmlElementAttribute("TotalMedioPago")]
        public decimal TotalMedioPago { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalMedioPagoSpecified { get; set; }
    }
}

#pragma warning restore 1591
