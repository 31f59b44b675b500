namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;

/// <summary>Tipo de documento de referencia (01–20).</summary>
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.Xml.Serialization.XmlTypeAttribute("TipoDocReferenciaType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
public enum TipoDocReferenciaType {

    [System.ComponentModel.DescriptionAttribute("Factura electrónica")]
    [System.Xml.Serialization.XmlEnumAttribute("01")]
    Item01,

    [System.ComponentModel.DescriptionAttribute("Nota de debido electrónica")]
    [System.Xml.Serialization.XmlEnumAttribute("02")]
    Item02,

    [System.ComponentModel.DescriptionAttribute("Nota de crédito electrónica")]
    [System.Xml.Serialization.XmlEnumAttribute("03")]
    Item03,

    [System.ComponentModel.DescriptionAttribute("Tiquete electrónico")]
    [System.Xml.Serialization.XmlEnumAttribute("04")]
    Item04,

    [System.ComponentModel.DescriptionAttribute("Nota de despacho")]
    [System.Xml.Serialization.XmlEnumAttribute("05")]
    Item05,

    [System.ComponentModel.DescriptionAttribute("Contrato")]
    [System.Xml.Serialization.XmlEnumAttribute("06")]
    Item06,

    [System.ComponentModel.DescriptionAttribute("Procedimiento")]
    [System.Xml.Serialization.XmlEnumAttribute("07")]
    Item07,

    [System.ComponentModel.DescriptionAttribute("Comprobante emitido en contigencia")]
    [System.Xml.Serialization.XmlEnumAttribute("08")]
    Item08,

    [System.ComponentModel.DescriptionAttribute("Devolución mercadería")]
    [System.Xml.Serialization.XmlEnumAttribute("09")]
    Item09,

    [System.ComponentModel.DescriptionAttribute("Comprobante electrónico rechazado por el Ministerio de Hacienda")]
    [System.Xml.Serialization.XmlEnumAttribute("10")]
    Item10,

    [System.ComponentModel.DescriptionAttribute("Sustituye factura rechazada por el Receptor del comprobante")]
    [System.Xml.Serialization.XmlEnumAttribute("11")]
    Item11,

    [System.ComponentModel.DescriptionAttribute("Sustituye Factura de exportación")]
    [System.Xml.Serialization.XmlEnumAttribute("12")]
    Item12,

    [System.ComponentModel.DescriptionAttribute("Facturación mes vencido")]
    [System.Xml.Serialization.XmlEnumAttribute("13")]
    Item13,

    [System.ComponentModel.DescriptionAttribute("Otros")]
    [System.Xml.Serialization.XmlEnumAttribute("99")]
    Item99,

    [System.ComponentModel.DescriptionAttribute("Comprobante aportado por contribuyente de Régimen Especial.")]
    [System.Xml.Serialization.XmlEnumAttribute("14")]
    Item14,

    [System.ComponentModel.DescriptionAttribute("Sustituye una Factura electrónica de Compra")]
    [System.Xml.Serialization.XmlEnumAttribute("15")]
    Item15,

    [System.ComponentModel.DescriptionAttribute("Comprobante de Proveedor No Domiciliado")]
    [System.Xml.Serialization.XmlEnumAttribute("16")]
    Item16,

    [System.ComponentModel.DescriptionAttribute("Nota de Crédito a Factura Electrónica de Compra")]
    [System.Xml.Serialization.XmlEnumAttribute("17")]
    Item17,

    [System.ComponentModel.DescriptionAttribute("Nota de Débito a Factura Electrónica de Compra")]
    [System.Xml.Serialization.XmlEnumAttribute("18")]
    Item18,

    [System.ComponentModel.DescriptionAttribute("Factura Electrónica de Exportación")]
    [System.Xml.Serialization.XmlEnumAttribute("19")]
    Item19,

    [System.ComponentModel.DescriptionAttribute("Recibo Electrónico de Pago")]
    [System.Xml.Serialization.XmlEnumAttribute("20")]
    Item20,
}

/// <summary>Otros cargos — tipo de documento (TipoDocOtrosCargos).</summary>
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.Xml.Serialization.XmlTypeAttribute("TipoDocOtrosCargosType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
[System.ComponentModel.DescriptionAttribute("Tipo de documento otros cargos")]
public enum TipoDocOtrosCargosType {

    [System.ComponentModel.DescriptionAttribute("Contribución parafiscal")]
    [System.Xml.Serialization.XmlEnumAttribute("01")]
    Item01,

    [System.ComponentModel.DescriptionAttribute("Timbre de la Cruz Roja")]
    [System.Xml.Serialization.XmlEnumAttribute("02")]
    Item02,

    [System.ComponentModel.DescriptionAttribute("Timbre de Benemérito Cuerpo de Bomberos de Costa Rica")]
    [System.Xml.Serialization.XmlEnumAttribute("03")]
    Item03,

    [System.ComponentModel.DescriptionAttribute("Cobro de un tercero")]
    [System.Xml.Serialization.XmlEnumAttribute("04")]
    Item04,

    [System.ComponentModel.DescriptionAttribute("Costos de Exportación")]
    [System.Xml.Serialization.XmlEnumAttribute("05")]
    Item05,

    [System.ComponentModel.DescriptionAttribute("Impuesto de servicio 10%")]
    [System.Xml.Serialization.XmlEnumAttribute("06")]
    Item06,

    [System.ComponentModel.DescriptionAttribute("Timbre de Colegios Profesionales")]
    [System.Xml.Serialization.XmlEnumAttribute("07")]
    Item07,

    [System.ComponentModel.DescriptionAttribute("Depósitos de Garantía")]
    [System.Xml.Serialization.XmlEnumAttribute("08")]
    Item08,

    [System.ComponentModel.DescriptionAttribute("Multas o Penalizaciones")]
    [System.Xml.Serialization.XmlEnumAttribute("09")]
    Item09,

    [System.ComponentModel.DescriptionAttribute("Intereses Moratorios")]
    [System.Xml.Serialization.XmlEnumAttribute("10")]
    Item10,

    [System.ComponentModel.DescriptionAttribute("Otros Cargos")]
    [System.Xml.Serialization.XmlEnumAttribute("99")]
    Item99,
}
