/*
 * Carries the summary totals of a credit note for XmlSerializer. A decimal cannot be null, so each
 * optional total is paired with a bool Specified flag. The total is written only when its flag is
 * true, and the serializer sets the flag when it reads the element. CodigoTipoMoneda, TotalVenta,
 * TotalVentaNeta and TotalComprobante have no flag and are always written, even as 0. Nothing here
 * computes a total; callers fill in the chain that the Description texts give. For example,
 * TotalVenta 1500 minus TotalDescuentos 100 gives TotalVentaNeta 1400, and adding TotalImpuesto
 * 182 gives TotalComprobante 1582.
 */
namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[global::System.SerializableAttribute()]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
public class NotaCreditoElectronicaResumenFactura
{

    /// <remarks/>
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("CodigoTipoMoneda")]
    public CodigoMonedaType CodigoTipoMoneda { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Total de los servicios gravados con IVA")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalServGravados")]
    public decimal TotalServGravados { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalServGravadosSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Total de los servicios exentos de IVA")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalServExentos")]
    public decimal TotalServExentos { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalServExentosSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Total servicios exonerados del IVA")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalServExonerado")]
    public decimal TotalServExonerado { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalServExoneradoSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando se seleccionen códigos CAByS que correspon" +
        "dan a un servicio y el servicio sea No Sujeto de IVA")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalServNoSujeto")]
    public decimal TotalServNoSujeto { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalServNoSujetoSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Total mercancias gravadas con IVA")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalMercanciasGravadas")]
    public decimal TotalMercanciasGravadas { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalMercanciasGravadasSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Total mercancias exentas de IVA")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalMercanciasExentas")]
    public decimal TotalMercanciasExentas { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalMercanciasExentasSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Total mercancías exoneradas del IVA")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalMercExonerada")]
    public decimal TotalMercExonerada { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalMercExoneradaSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando se seleccionen códigos CAByS que correspon" +
        "dan a una mercancía y la mercancía sea No Sujeta de IVA")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalMercNoSujeta")]
    public decimal TotalMercNoSujeta { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalMercNoSujetaSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Total gravado. se obtiene de la suma del total servicios gravados con IVA + total mercanci" +
        "as gravadas con IVA")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalGravado")]
    public decimal TotalGravado { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalGravadoSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Total Exento, se obtiene de la suma de los campos total servicios exentos IVA mas total m" +
        "ercancias exentas IVA")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalExento")]
    public decimal TotalExento { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalExentoSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Se obtiene de la suma de los campos “total servicios exonerados de IVA” mas “total de me" +
        "rcancías exoneradas del IVA”.")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalExonerado")]
    public decimal TotalExonerado { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalExoneradoSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Se obtiene de la suma de los campos “Total servicios No Sujetos de IVA” mas “Total merca" +
        "ncías No Sujetas de IVA”.")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalNoSujeto")]
    public decimal TotalNoSujeto { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalNoSujetoSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Se obtiene de la sumatoria de los campos “total gravado”, “total exento”, “Total Exonera" +
        "do” y “Total No Sujeto”.")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalVenta")]
    public decimal TotalVenta { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Se obtiene de la suma de todos los campo de monto de descuento concedido")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalDescuentos")]
    public decimal TotalDescuentos { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalDescuentosSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Se obtiene de la resta de los campos total venta menos total descuento")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalVentaNeta")]
    public decimal TotalVentaNeta { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<NotaCreditoElectronicaResumenFacturaTotalDesgloseImpuesto> _totalDesgloseImpuesto;

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Tipo complejo que contiene los montos desglosados por impuesto cobrado en el comprobant" +
        "e electrónico.")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalDesgloseImpuesto")]
    public global::System.Collections.ObjectModel.Collection<NotaCreditoElectronicaResumenFacturaTotalDesgloseImpuesto> TotalDesgloseImpuesto {
        // Returns the list created in the constructor. Callers add one entry per tax code (and IVA
        // rate) used in the detail lines. Per the Description texts, the entries'
        // TotalMontoImpuesto values add up to TotalImpuesto, so entries of 130 and 52 mean
        // TotalImpuesto 182. Nothing links the two, so TotalImpuesto and TotalImpuestoSpecified
        // must still be set by hand. An entry's CodigoTarifaIva is written only if its own
        // CodigoTarifaIvaSpecified is true.
        get {
            return this._totalDesgloseImpuesto;
        }
        // Only this class can replace the list. XmlSerializer cannot call a private setter, so it
        // fills the list through the getter, adding one entry for each TotalDesgloseImpuesto
        // element it reads.
        private set {
            // Must never receive null, because the getter passes the field through unchanged and
            // TotalDesgloseImpuestoSpecified would then throw on Count.
            this._totalDesgloseImpuesto = value;
        }
    }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalDesgloseImpuestoSpecified {
        // Unlike the stored flags of the scalar totals, this value is derived from the list. The
        // flag and the content can therefore never disagree, and neither callers nor the
        // serializer can set it.
        get {
            // An empty list yields false, and no TotalDesgloseImpuesto element is written. One or
            // more entries yield true, and each entry becomes its own element.
            return (0 < this.TotalDesgloseImpuesto.Count);
        }
    }

    /// <remarks/>
    public NotaCreditoElectronicaResumenFactura() {
        // Both lists are created up front so that their getters never return null. The Specified
        // properties read Count, and the serializer, unable to use the private setters, adds the
        // elements it reads to these instances. A new object therefore starts with two empty
        // lists, both collection flags false, every decimal at 0 and every scalar flag false.
        this._totalDesgloseImpuesto = new global::System.Collections.ObjectModel.Collection<NotaCreditoElectronicaResumenFacturaTotalDesgloseImpuesto>();
        // MedioPago is allocated here as well, even though its property is declared further down.
        // Without this line, MedioPagoSpecified would throw on a new object.
        this._medioPago = new global::System.Collections.ObjectModel.Collection<NotaCreditoElectronicaResumenFacturaMedioPago>();
    }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Se obtiene de la suma de todos campos monto del impuesto")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalImpuesto")]
    public decimal TotalImpuesto { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalImpuestoSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando existen producto/servicio gravados con a" +
        "lgún impuesto en las líneas de detalle que sean asumidos por el emisor")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalImpAsumEmisorFabrica")]
    public decimal TotalImpAsumEmisorFabrica { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalImpAsumEmisorFabricaSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("IVA Devuelto")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalIVADevuelto")]
    public decimal TotalIvaDevuelto { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalIvaDevueltoSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Total Otros Cargos")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalOtrosCargos")]
    public decimal TotalOtrosCargos { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TotalOtrosCargosSpecified { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<NotaCreditoElectronicaResumenFacturaMedioPago> _medioPago;

    /// <remarks/>
    [global::System.Xml.Serialization.XmlElementAttribute("MedioPago")]
    public global::System.Collections.ObjectModel.Collection<NotaCreditoElectronicaResumenFacturaMedioPago> MedioPago {
        // Each entry is one payment method. Per that type's Description, an entry's TotalMedioPago
        // becomes mandatory once more than one method is listed. For example, an entry of 1000 in
        // cash plus an entry of 582 by card, each with its TotalMedioPagoSpecified set to true.
        get {
            return this._medioPago;
        }
        // Private for the same reason as the tax breakdown list: replacing the list is reserved to
        // this class, and deserialized MedioPago elements land in the existing instance.
        private set {
            this._medioPago = value;
        }
    }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MedioPagoSpecified {
        get {
            // True once at least one payment entry exists. With an empty list no MedioPago element
            // is written, and callers cannot force the flag to true without adding an entry.
            return (0 < this.MedioPago.Count);
        }
    }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Se obtiene de la suma de los campos “total venta neta”, “monto total del impuesto” y" +
        " “total otros cargos” menos “total IVA devuelto”, en caso de contar con dichos c" +
        "ampos.")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalComprobante")]
    public decimal TotalComprobante { get; set; }
}
