namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito
{
    using System.Xml.Serialization;


    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
    [System.ComponentModel.DescriptionAttribute("Tipo de documento otros cargos")]
    public enum TipoDocOtrosCargosType
    {

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Contribución parafiscal")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Timbre de la Cruz Roja")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Timbre de Benemérito Cuerpo de Bomberos de Costa Rica")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Cobro de un tercero")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Costos de Exportación")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Impuesto de servicio 10%")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Timbre de Colegios Profesionales")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Depósitos de Garantía")]
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Multas o Penalizaciones")]
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Intereses Moratorios")]
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Otros Cargos")]
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OtrosCargosTypeTipoDocumentoOc", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
    public enum OtrosCargosTypeTipoDocumentoOc
    {

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Contribución parafiscal")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Timbre de la Cruz Roja")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Timbre de Benemérito Cuerpo de Bomberos de Costa Rica")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Cobro de un tercero")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Costos de Exportación")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Impuesto de servicio 10%")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Timbre de Colegios Profesionales")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Depósitos de Garantía")]
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Multas o Penalizaciones")]
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Intereses Moratorios")]
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Otros Cargos")]
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NotaCreditoElectronicaDetalleServicioLineaDetalleIvaCobradoFabrica", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
    public enum NotaCreditoElectronicaDetalleServicioLineaDetalleIvaCobradoFabrica
    {

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Venta de bienes con IVA según el sistema especial de determinación de IVA a nive" +
            "l de fábrica (Se utiliza cuando se está cobrando el IVA a nivel de fábrica")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Ventas exentas según el sistema especial de determinación de IVA a nivel de fábrica" +
            ", mayorista y aduanas (se utiliza cuando el producto se encuentra exento ya que e" +
            "l bien soporto el cobro de impuestos a nivel de fábrica).")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NotaCreditoElectronicaDetalleServicioLineaDetalleTipoTransaccion", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
    public enum NotaCreditoElectronicaDetalleServicioLineaDetalleTipoTransaccion
    {

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Venta Normal de Bienes y Servicios (Transacción General)")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Mercancía de Autoconsumo exento")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Mercancía de Autoconsumo gravado")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Servicio de Autoconsumo exento")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Servicio de Autoconsumo gravado")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Cuota de afiliación")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Cuota de afiliación Exenta")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Bienes de Capital para el emisor")]
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Bienes de Capital para el receptor")]
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Bienes de Capital para el emisor y el receptor")]
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Bienes de capital de autoconsumo exento para el emisor")]
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Bienes de capital sin contraprestación a terceros exento para el emisor")]
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Sin contraprestación a terceros")]
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        Item13,
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NotaCreditoElectronicaResumenFacturaMedioPagoTipoMedioPago", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
    public enum NotaCreditoElectronicaResumenFacturaMedioPagoTipoMedioPago
    {

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Efectivo")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Tarjeta")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Cheque")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Transferencia - depósito bancario")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Recaudado por terceros")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("SINPE MOVIL")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Plataforma Digital")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Otros")]
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
    }

    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoUnidadMedidaSurtido", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
    public enum NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoUnidadMedidaSurtido
    {

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("uno (índice de refracción)")]
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("minuto")]
        [System.Xml.Serialization.XmlEnumAttribute("´")]
        Empty,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("segundo")]
        [System.Xml.Serialization.XmlEnumAttribute("´´")]
        Empty1,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("grado Celsius")]
        [System.Xml.Serialization.XmlEnumAttribute("°C")]
        C,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("1 por metro")]
        [System.Xml.Serialization.XmlEnumAttribute("1/m")]
        Item1M,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Ampere")]
        A,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("ampere por metro")]
        [System.Xml.Serialization.XmlEnumAttribute("A/m")]
        AM,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("ampere por metro cuadrado")]
        [System.Xml.Serialization.XmlEnumAttribute("A/m²")]
        AM_,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Activo Virtual")]
        Acv,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Alquiler de uso habitacional")]
        Al,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Alquiler de uso comercial")]
        Alc,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("bel")]
        B,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Becquerel")]
        Bq,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("coulomb")]
        [System.Xml.Serialization.XmlEnumAttribute("C")]
        C1,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("coulomb por kilogramo")]
        [System.Xml.Serialization.XmlEnumAttribute("C/kg")]
        CKg,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("coulomb por metro cuadrado")]
        [System.Xml.Serialization.XmlEnumAttribute("C/m²")]
        CM_,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("coulomb por metro cúbico")]
        [System.Xml.Serialization.XmlEnumAttribute("C/m³")]
        CM_1,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Cajuela de café")]
        Cc,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Candela")]
        Cd,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("candela por metro cuadrado")]
        [System.Xml.Serialization.XmlEnumAttribute("cd/m²")]
        CdM_,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Comisiones")]
        Cm,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("centímetro")]
        [System.Xml.Serialization.XmlEnumAttribute("cm")]
        Cm1,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("cuartillos de café")]
        Cu,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("día")]
        D,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("electronvolt")]
        [System.Xml.Serialization.XmlEnumAttribute("eV")]
        Ev,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("farad")]
        F,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("farad por metro")]
        [System.Xml.Serialization.XmlEnumAttribute("F/m")]
        FM,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("fanega de café")]
        Fa,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Gramo")]
        G,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Galón")]
        Gal,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("gray")]
        Gy,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("gray por segundo")]
        [System.Xml.Serialization.XmlEnumAttribute("Gy/s")]
        GyS,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("hora")]
        [System.Xml.Serialization.XmlEnumAttribute("h")]
        H,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("henry")]
        [System.Xml.Serialization.XmlEnumAttribute("H")]
        H1,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("henry por metro")]
        [System.Xml.Serialization.XmlEnumAttribute("H/m")]
        HM,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("hertz")]
        Hz,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Intereses")]
        I,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Joule")]
        J,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("joule por kilogramo kelvin")]
        [System.Xml.Serialization.XmlEnumAttribute("J/(kg·K)")]
        JKgK,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("joule por mol kelvin")]
        [System.Xml.Serialization.XmlEnumAttribute("J/(mol·K)")]
        JMolK,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("joule por kelvin")]
        [System.Xml.Serialization.XmlEnumAttribute("J/K")]
        JK,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("joule por kilogramo")]
        [System.Xml.Serialization.XmlEnumAttribute("J/kg")]
        JKg,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("joule por metro cúbico")]
        [System.Xml.Serialization.XmlEnumAttribute("J/m³")]
        JM_,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("joule por mol")]
        [System.Xml.Serialization.XmlEnumAttribute("J/mol")]
        JMol,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Kelvin")]
        K,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("katal")]
        Kat,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("katal por metro cúbico")]
        [System.Xml.Serialization.XmlEnumAttribute("kat/m³")]
        KatM_,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Kilogramo")]
        Kg,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("kilogramo por metro cúbico")]
        [System.Xml.Serialization.XmlEnumAttribute("kg/m³")]
        KgM_,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Kilometro")]
        Km,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("kilovatios")]
        Kw,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Kilovatios por hora")]
        [System.Xml.Serialization.XmlEnumAttribute("kWh")]
        KWh,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("litro")]
        L,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("lumen")]
        Lm,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("pulgada")]
        Ln,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("lux")]
        Lx,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Metro")]
        M,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("metro por segundo")]
        [System.Xml.Serialization.XmlEnumAttribute("m/s")]
        MS,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("metro por segundo cuadrado")]
        [System.Xml.Serialization.XmlEnumAttribute("m/s²")]
        MS_,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("metro cuadrado")]
        [System.Xml.Serialization.XmlEnumAttribute("m²")]
        M_,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("metro cúbico")]
        [System.Xml.Serialization.XmlEnumAttribute("m³")]
        M_1,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("minuto")]
        Min,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("mililitro")]
        [System.Xml.Serialization.XmlEnumAttribute("mL")]
        Ml,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Milímetro")]
        Mm,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Mol")]
        Mol,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("mol por metro cúbico")]
        [System.Xml.Serialization.XmlEnumAttribute("mol/m³")]
        MolM_,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("newton")]
        N,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("newton por metro")]
        [System.Xml.Serialization.XmlEnumAttribute("N/m")]
        NM,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("newton metro")]
        [System.Xml.Serialization.XmlEnumAttribute("N·m")]
        NM1,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("neper")]
        Np,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("grado")]
        º,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Otro tipo de servicio")]
        Os,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Se debe indicar la descripción de la medida a utilizar")]
        Otros,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Onzas")]
        Oz,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("pascal")]
        Pa,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("pascal segundo")]
        [System.Xml.Serialization.XmlEnumAttribute("Pa·s")]
        PaS,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Quintal")]
        Qq,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("radián")]
        Rad,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("radián por segundo")]
        [System.Xml.Serialization.XmlEnumAttribute("rad/s")]
        RadS,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("radián por segundo cuadrado")]
        [System.Xml.Serialization.XmlEnumAttribute("rad/s²")]
        RadS_,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("siemens")]
        S,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Segundo")]
        [System.Xml.Serialization.XmlEnumAttribute("s")]
        S1,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Servicios Profesionales")]
        Sp,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Servicios personales")]
        Spe,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("estereorradián")]
        Sr,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Servicios técnicos")]
        St,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("sievert")]
        Sv,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("tonelada")]
        [System.Xml.Serialization.XmlEnumAttribute("t")]
        T,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("tesla")]
        [System.Xml.Serialization.XmlEnumAttribute("T")]
        T1,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("unidad de masa atómica unificada")]
        U,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("unidad astronómica")]
        Ua,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Unidad")]
        Unid,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("volt")]
        V,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("volt por metro")]
        [System.Xml.Serialization.XmlEnumAttribute("V/m")]
        VM,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Watt")]
        W,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("watt por metro kevin")]
        [System.Xml.Serialization.XmlEnumAttribute("W/(m·K)")]
        WMK,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("watt por metro cuadrado estereorradián")]
        [System.Xml.Serialization.XmlEnumAttribute("W/(m²·sr)")]
        WM_Sr,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("watt por metro cuadrado")]
        [System.Xml.Serialization.XmlEnumAttribute("W/m²")]
        WM_,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("watt por estereorradián")]
        [System.Xml.Serialization.XmlEnumAttribute("W/sr")]
        WSr,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("weber")]
        Wb,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("ohm")]
        Ω,
    }
    
    
    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica" +
        "")]
    [System.ComponentModel.DescriptionAttribute("Tipos de transacción para el caso de transacciones con tratamientos tributarios espe" +
        "cíficos")]
    public enum TipoTransaccionType
    {
        
        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Venta Normal de Bienes y Servicios (Transacción General)")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Mercancía de Autoconsumo exento")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Mercancía de Autoconsumo gravado")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Servicio de Autoconsumo exento")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Servicio de Autoconsumo gravado")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Cuota de afiliación")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Cuota de afiliación Exenta")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Bienes de Capital para el emisor")]
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Bienes de Capital para el receptor")]
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Bienes de Capital para el emisor y el receptor")]
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Bienes de capital de autoconsumo exento para el emisor")]
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Bienes de capital sin contraprestación a terceros exento para el emisor")]
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Sin contraprestación a terceros")]
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        Item13,
    }
    
    
    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica" +
        "")]
    public enum TipoExoneracionType
    {
        
        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Compras autorizadas por la Dirección General de Tributación")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Ventas exentas a diplomáticos")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Autorizado por Ley Especial")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Exenciones Dirección General de Hacienda Autorización Local Genérica")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Exenciones Dirección General de Hacienda Transitorio V (servicios de ingeniería, arqui" +
            "tectura, topografía obra civil)")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Servicios turísticos inscritos ante el Instituto Costarricense de Turismo (ICT)")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Transitorio XVII (Recolección, Clasificación, almacenamiento de Reciclaje y reutilizab" +
            "le)")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Exoneración a Zona Franca")]
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Exoneración de servicios complementarios para la exportación articulo 11 RLIVA")]
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Órgano de las corporaciones municipales")]
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Exenciones Dirección General de Hacienda Autorización de Impuesto Local Concreta")]
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Otros")]
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
    }
    
    
    /// <remarks />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica" +
        "")]
    public enum TipoDocReferenciaType
    {
        
        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Factura electrónica")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Nota de debido electrónica")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Nota de crédito electrónica")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Tiquete electrónico")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Nota de despacho")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Contrato")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Procedimiento")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Comprobante emitido en contigencia")]
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Devolución mercadería")]
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Comprobante electrónico rechazado por el Ministerio de Hacienda")]
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Sustituye factura rechazada por el Receptor del comprobante")]
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Sustituye Factura de exportación")]
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Facturación mes vencido")]
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        Item13,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Otros")]
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Comprobante aportado por contribuyente de Régimen Especial.")]
        [System.Xml.Serialization.XmlEnumAttribute("14")]
        Item14,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Sustituye una Factura electrónica de Compra")]
        [System.Xml.Serialization.XmlEnumAttribute("15")]
        Item15,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Comprobante de Proveedor No Domiciliado")]
        [System.Xml.Serialization.XmlEnumAttribute("16")]
        Item16,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Nota de Crédito a Factura Electrónica de Compra")]
        [System.Xml.Serialization.XmlEnumAttribute("17")]
        Item17,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Nota de Débito a Factura Electrónica de Compra")]
        [System.Xml.Serialization.XmlEnumAttribute("18")]
        Item18,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Factura Electrónica de Exportación")]
        [System.Xml.Serialization.XmlEnumAttribute("19")]
        Item19,

        /// <remarks />
        [System.ComponentModel.DescriptionAttribute("Recibo Electrónico de Pago")]
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Item20,
    }
}
