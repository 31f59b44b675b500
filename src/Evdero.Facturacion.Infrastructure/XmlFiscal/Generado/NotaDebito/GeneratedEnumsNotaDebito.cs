namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaDebito
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaResumenFacturaMedioPagoTipoMedioPago", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
        "")]
    public enum NotaDebitoElectronicaResumenFacturaMedioPagoTipoMedioPago
    {
        
        [System.ComponentModel.DescriptionAttribute("Efectivo")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.ComponentModel.DescriptionAttribute("Tarjeta")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        [System.ComponentModel.DescriptionAttribute("Cheque")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,
        
        [System.ComponentModel.DescriptionAttribute("Transferencia - depósito bancario")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,
        
        [System.ComponentModel.DescriptionAttribute("Recaudado por terceros")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,
        
        [System.ComponentModel.DescriptionAttribute("SINPE MOVIL")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,
        
        [System.ComponentModel.DescriptionAttribute("Plataforma Digital")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,
        
        [System.ComponentModel.DescriptionAttribute("Otros")]
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OtrosCargosTypeTipoDocumentoOc", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
        "")]
    public enum OtrosCargosTypeTipoDocumentoOc
    {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    [System.ComponentModel.DescriptionAttribute("Tipo de documento otros cargos")]
    public enum TipoDocOtrosCargosType
    {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    public enum TipoDocReferenciaType
    {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    public enum TipoExoneracionType
    {
        
        [System.ComponentModel.DescriptionAttribute("Compras autorizadas por la Dirección General de Tributación")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.ComponentModel.DescriptionAttribute("Ventas exentas a diplomáticos")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        [System.ComponentModel.DescriptionAttribute("Autorizado por Ley Especial")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,
        
        [System.ComponentModel.DescriptionAttribute("Exenciones Dirección General de Hacienda Autorización Local Genérica")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,
        
        [System.ComponentModel.DescriptionAttribute("Exenciones Dirección General de Hacienda Transitorio V (servicios de ingeniería," +
            " arquitectura, topografía obra civil)")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,
        
        [System.ComponentModel.DescriptionAttribute("Servicios turísticos inscritos ante el Instituto Costarricense de Turismo (ICT)")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,
        
        [System.ComponentModel.DescriptionAttribute("Transitorio XVII (Recolección, Clasificación, almacenamiento de Reciclaje y reuti" +
            "lizable)")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,
        
        [System.ComponentModel.DescriptionAttribute("Exoneración a Zona Franca")]
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,
        
        [System.ComponentModel.DescriptionAttribute("Exoneración de servicios complementarios para la exportación articulo 11 RLIVA")]
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09,
        
        [System.ComponentModel.DescriptionAttribute("Órgano de las corporaciones municipales")]
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        
        [System.ComponentModel.DescriptionAttribute("Exenciones Dirección General de Hacienda Autorización de Impuesto Local Concreta")]
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        
        [System.ComponentModel.DescriptionAttribute("Otros")]
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    [System.ComponentModel.DescriptionAttribute("Tipos de transacción para el caso de transacciones con tratamientos tributarios espe" +
        "cíficos")]
    public enum TipoTransaccionType
    {
        
        [System.ComponentModel.DescriptionAttribute("Venta Normal de Bienes y Servicios (Transacción General)")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.ComponentModel.DescriptionAttribute("Mercancía de Autoconsumo exento")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        [System.ComponentModel.DescriptionAttribute("Mercancía de Autoconsumo gravado")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,
        
        [System.ComponentModel.DescriptionAttribute("Servicio de Autoconsumo exento")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,
        
        [System.ComponentModel.DescriptionAttribute("Servicio de Autoconsumo gravado")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,
        
        [System.ComponentModel.DescriptionAttribute("Cuota de afiliación")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,
        
        [System.ComponentModel.DescriptionAttribute("Cuota de afiliación Exenta")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,
        
        [System.ComponentModel.DescriptionAttribute("Bienes de Capital para el emisor")]
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,
        
        [System.ComponentModel.DescriptionAttribute("Bienes de Capital para el receptor")]
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09,
        
        [System.ComponentModel.DescriptionAttribute("Bienes de Capital para el emisor y el receptor")]
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        
        [System.ComponentModel.DescriptionAttribute("Bienes de capital de autoconsumo exento para el emisor")]
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        
        [System.ComponentModel.DescriptionAttribute("Bienes de capital sin contraprestación a terceros exento para el emisor")]
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        
        [System.ComponentModel.DescriptionAttribute("Sin contraprestación a terceros")]
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        Item13,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    [System.ComponentModel.DescriptionAttribute("Unidades de Medida basadas en el estándar RTC 443:2010")]
    public enum UnidadMedidaType
    {
        
        [System.ComponentModel.DescriptionAttribute("uno (índice de refracción)")]
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.ComponentModel.DescriptionAttribute("minuto")]
        [System.Xml.Serialization.XmlEnumAttribute("´")]
        Empty,
        
        [System.ComponentModel.DescriptionAttribute("segundo")]
        [System.Xml.Serialization.XmlEnumAttribute("´´")]
        Empty1,
        
        [System.ComponentModel.DescriptionAttribute("grado Celsius")]
        [System.Xml.Serialization.XmlEnumAttribute("°C")]
        C,
        
        [System.ComponentModel.DescriptionAttribute("1 por metro")]
        [System.Xml.Serialization.XmlEnumAttribute("1/m")]
        Item1M,
        
        [System.ComponentModel.DescriptionAttribute("Ampere")]
        A,
        
        [System.ComponentModel.DescriptionAttribute("ampere por metro")]
        [System.Xml.Serialization.XmlEnumAttribute("A/m")]
        AM,
        
        [System.ComponentModel.DescriptionAttribute("ampere por metro cuadrado")]
        [System.Xml.Serialization.XmlEnumAttribute("A/m²")]
        AM_,
        
        [System.ComponentModel.DescriptionAttribute("Activo Virtual")]
        Acv,
        
        [System.ComponentModel.DescriptionAttribute("Alquiler de uso habitacional")]
        Al,
        
        [System.ComponentModel.DescriptionAttribute("Alquiler de uso comercial")]
        Alc,
        
        [System.ComponentModel.DescriptionAttribute("bel")]
        B,
        
        [System.ComponentModel.DescriptionAttribute("Becquerel")]
        Bq,
        
        [System.ComponentModel.DescriptionAttribute("coulomb")]
        [System.Xml.Serialization.XmlEnumAttribute("C")]
        C1,
        
        [System.ComponentModel.DescriptionAttribute("coulomb por kilogramo")]
        [System.Xml.Serialization.XmlEnumAttribute("C/kg")]
        CKg,
        
        [System.ComponentModel.DescriptionAttribute("coulomb por metro cuadrado")]
        [System.Xml.Serialization.XmlEnumAttribute("C/m²")]
        CM_,
        
        [System.ComponentModel.DescriptionAttribute("coulomb por metro cúbico")]
        [System.Xml.Serialization.XmlEnumAttribute("C/m³")]
        CM_1,
        
        [System.ComponentModel.DescriptionAttribute("Cajuela de café")]
        Cc,
        
        [System.ComponentModel.DescriptionAttribute("Candela")]
        Cd,
        
        [System.ComponentModel.DescriptionAttribute("candela por metro cuadrado")]
        [System.Xml.Serialization.XmlEnumAttribute("cd/m²")]
        CdM_,
        
        [System.ComponentModel.DescriptionAttribute("Comisiones")]
        Cm,
        
        [System.ComponentModel.DescriptionAttribute("centímetro")]
        [System.Xml.Serialization.XmlEnumAttribute("cm")]
        Cm1,
        
        [System.ComponentModel.DescriptionAttribute("cuartillos de café")]
        Cu,
        
        [System.ComponentModel.DescriptionAttribute("día")]
        D,
        
        [System.ComponentModel.DescriptionAttribute("electronvolt")]
        [System.Xml.Serialization.XmlEnumAttribute("eV")]
        Ev,
        
        [System.ComponentModel.DescriptionAttribute("farad")]
        F,
        
        [System.ComponentModel.DescriptionAttribute("farad por metro")]
        [System.Xml.Serialization.XmlEnumAttribute("F/m")]
        FM,
        
        [System.ComponentModel.DescriptionAttribute("fanega de café")]
        Fa,
        
        [System.ComponentModel.DescriptionAttribute("Gramo")]
        G,
        
        [System.ComponentModel.DescriptionAttribute("Galón")]
        Gal,
        
        [System.ComponentModel.DescriptionAttribute("gray")]
        Gy,
        
        [System.ComponentModel.DescriptionAttribute("gray por segundo")]
        [System.Xml.Serialization.XmlEnumAttribute("Gy/s")]
        GyS,
        
        [System.ComponentModel.DescriptionAttribute("hora")]
        [System.Xml.Serialization.XmlEnumAttribute("h")]
        H,
        
        [System.ComponentModel.DescriptionAttribute("henry")]
        [System.Xml.Serialization.XmlEnumAttribute("H")]
        H1,
        
        [System.ComponentModel.DescriptionAttribute("henry por metro")]
        [System.Xml.Serialization.XmlEnumAttribute("H/m")]
        HM,
        
        [System.ComponentModel.DescriptionAttribute("hertz")]
        Hz,
        
        [System.ComponentModel.DescriptionAttribute("Intereses")]
        I,
        
        [System.ComponentModel.DescriptionAttribute("Joule")]
        J,
        
        [System.ComponentModel.DescriptionAttribute("joule por kilogramo kelvin")]
        [System.Xml.Serialization.XmlEnumAttribute("J/(kg·K)")]
        JKgK,
        
        [System.ComponentModel.DescriptionAttribute("joule por mol kelvin")]
        [System.Xml.Serialization.XmlEnumAttribute("J/(mol·K)")]
        JMolK,
        
        [System.ComponentModel.DescriptionAttribute("joule por kelvin")]
        [System.Xml.Serialization.XmlEnumAttribute("J/K")]
        JK,
        
        [System.ComponentModel.DescriptionAttribute("joule por kilogramo")]
        [System.Xml.Serialization.XmlEnumAttribute("J/kg")]
        JKg,
        
        [System.ComponentModel.DescriptionAttribute("joule por metro cúbico")]
        [System.Xml.Serialization.XmlEnumAttribute("J/m³")]
        JM_,
        
        [System.ComponentModel.DescriptionAttribute("joule por mol")]
        [System.Xml.Serialization.XmlEnumAttribute("J/mol")]
        JMol,
        
        [System.ComponentModel.DescriptionAttribute("Kelvin")]
        K,
        
        [System.ComponentModel.DescriptionAttribute("katal")]
        Kat,
        
        [System.ComponentModel.DescriptionAttribute("katal por metro cúbico")]
        [System.Xml.Serialization.XmlEnumAttribute("kat/m³")]
        KatM_,
        
        [System.ComponentModel.DescriptionAttribute("Kilogramo")]
        Kg,
        
        [System.ComponentModel.DescriptionAttribute("kilogramo por metro cúbico")]
        [System.Xml.Serialization.XmlEnumAttribute("kg/m³")]
        KgM_,
        
        [System.ComponentModel.DescriptionAttribute("Kilometro")]
        Km,
        
        [System.ComponentModel.DescriptionAttribute("kilovatios")]
        Kw,
        
        [System.ComponentModel.DescriptionAttribute("Kilovatios por hora")]
        [System.Xml.Serialization.XmlEnumAttribute("kWh")]
        KWh,
        
        [System.ComponentModel.DescriptionAttribute("litro")]
        L,
        
        [System.ComponentModel.DescriptionAttribute("lumen")]
        Lm,
        
        [System.ComponentModel.DescriptionAttribute("pulgada")]
        Ln,
        
        [System.ComponentModel.DescriptionAttribute("lux")]
        Lx,
        
        [System.ComponentModel.DescriptionAttribute("Metro")]
        M,
        
        [System.ComponentModel.DescriptionAttribute("metro por segundo")]
        [System.Xml.Serialization.XmlEnumAttribute("m/s")]
        MS,
        
        [System.ComponentModel.DescriptionAttribute("metro por segundo cuadrado")]
        [System.Xml.Serialization.XmlEnumAttribute("m/s²")]
        MS_,
        
        [System.ComponentModel.DescriptionAttribute("metro cuadrado")]
        [System.Xml.Serialization.XmlEnumAttribute("m²")]
        M_,
        
        [System.ComponentModel.DescriptionAttribute("metro cúbico")]
        [System.Xml.Serialization.XmlEnumAttribute("m³")]
        M_1,
        
        [System.ComponentModel.DescriptionAttribute("minuto")]
        Min,
        
        [System.ComponentModel.DescriptionAttribute("mililitro")]
        [System.Xml.Serialization.XmlEnumAttribute("mL")]
        Ml,
        
        [System.ComponentModel.DescriptionAttribute("Milímetro")]
        Mm,
        
        [System.ComponentModel.DescriptionAttribute("Mol")]
        Mol,
        
        [System.ComponentModel.DescriptionAttribute("mol por metro cúbico")]
        [System.Xml.Serialization.XmlEnumAttribute("mol/m³")]
        MolM_,
        
        [System.ComponentModel.DescriptionAttribute("newton")]
        N,
        
        [System.ComponentModel.DescriptionAttribute("newton por metro")]
        [System.Xml.Serialization.XmlEnumAttribute("N/m")]
        NM,
        
        [System.ComponentModel.DescriptionAttribute("newton metro")]
        [System.Xml.Serialization.XmlEnumAttribute("N·m")]
        NM1,
        
        [System.ComponentModel.DescriptionAttribute("neper")]
        Np,
        
        [System.ComponentModel.DescriptionAttribute("grado")]
        º,
        
        [System.ComponentModel.DescriptionAttribute("Otro tipo de servicio")]
        Os,
        
        [System.ComponentModel.DescriptionAttribute("Se debe indicar la descripción de la medida a utilizar")]
        Otros,
        
        [System.ComponentModel.DescriptionAttribute("Onzas")]
        Oz,
        
        [System.ComponentModel.DescriptionAttribute("pascal")]
        Pa,
        
        [System.ComponentModel.DescriptionAttribute("pascal segundo")]
        [System.Xml.Serialization.XmlEnumAttribute("Pa·s")]
        PaS,
        
        [System.ComponentModel.DescriptionAttribute("Quintal")]
        Qq,
        
        [System.ComponentModel.DescriptionAttribute("radián")]
        Rad,
        
        [System.ComponentModel.DescriptionAttribute("radián por segundo")]
        [System.Xml.Serialization.XmlEnumAttribute("rad/s")]
        RadS,
        
        [System.ComponentModel.DescriptionAttribute("radián por segundo cuadrado")]
        [System.Xml.Serialization.XmlEnumAttribute("rad/s²")]
        RadS_,
        
        [System.ComponentModel.DescriptionAttribute("siemens")]
        S,
        
        [System.ComponentModel.DescriptionAttribute("Segundo")]
        [System.Xml.Serialization.XmlEnumAttribute("s")]
        S1,
        
        [System.ComponentModel.DescriptionAttribute("Servicios Profesionales")]
        Sp,
        
        [System.ComponentModel.DescriptionAttribute("Servicios personales")]
        Spe,
        
        [System.ComponentModel.DescriptionAttribute("estereorradián")]
        Sr,
        
        [System.ComponentModel.DescriptionAttribute("Servicios técnicos")]
        St,
        
        [System.ComponentModel.DescriptionAttribute("sievert")]
        Sv,
        
        [System.ComponentModel.DescriptionAttribute("tonelada")]
        [System.Xml.Serialization.XmlEnumAttribute("t")]
        T,
        
        [System.ComponentModel.DescriptionAttribute("tesla")]
        [System.Xml.Serialization.XmlEnumAttribute("T")]
        T1,
        
        [System.ComponentModel.DescriptionAttribute("unidad de masa atómica unificada")]
        U,
        
        [System.ComponentModel.DescriptionAttribute("unidad astronómica")]
        Ua,
        
        [System.ComponentModel.DescriptionAttribute("Unidad")]
        Unid,
        
        [System.ComponentModel.DescriptionAttribute("volt")]
        V,
        
        [System.ComponentModel.DescriptionAttribute("volt por metro")]
        [System.Xml.Serialization.XmlEnumAttribute("V/m")]
        VM,
        
        [System.ComponentModel.DescriptionAttribute("Watt")]
        W,
        
        [System.ComponentModel.DescriptionAttribute("watt por metro kevin")]
        [System.Xml.Serialization.XmlEnumAttribute("W/(m·K)")]
        WMK,
        
        [System.ComponentModel.DescriptionAttribute("watt por metro cuadrado estereorradián")]
        [System.Xml.Serialization.XmlEnumAttribute("W/(m²·sr)")]
        WM_Sr,
        
        [System.ComponentModel.DescriptionAttribute("watt por metro cuadrado")]
        [System.Xml.Serialization.XmlEnumAttribute("W/m²")]
        WM_,
        
        [System.ComponentModel.DescriptionAttribute("watt por estereorradián")]
        [System.Xml.Serialization.XmlEnumAttribute("W/sr")]
        WSr,
        
        [System.ComponentModel.DescriptionAttribute("weber")]
        Wb,
        
        [System.ComponentModel.DescriptionAttribute("ohm")]
        Ω,
    }
}
