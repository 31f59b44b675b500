namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[global::System.SerializableAttribute()]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
public class NotaCreditoElectronicaResumenFacturaMedioPago
{

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Corresponde al medio de pago empleado: 01 - Efectivo, 02 - Tarjeta, 03 - Cheque, 04 - Tr" +
        "ansferencia - depósito bancario, 05 - Recaudado por terceros, 06 - SINPE MOVIL, " +
        "07 - Plataforma Digital, 99 - Otros")]
    [global::System.Xml.Serialization.XmlElementAttribute("TipoMedioPago")]
    public NotaCreditoElectronicaResumenFacturaMedioPagoTipoMedioPago TipoMedioPago { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TipoMedioPagoSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 6. Se debe descr" +
        "ibir puntualmente el medio de pago utilizado")]
    [global::System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
    [global::System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
    [global::System.Xml.Serialization.XmlElementAttribute("MedioPagoOtros")]
    public string MedioPagoOtros { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Se deberá detallar el monto correspondiente al tipo de pago seleccionado. Se volverá oblig" +
        "atorio cuando se utilice más de un medio de pago.")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalMedioPago")]
    public decimal TotalMedioPago { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalMedioPagoSpecified { get; set; }
}
