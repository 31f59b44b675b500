namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaDebito {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
        "")]
    public enum CodigoMonedaTypeCodigoMoneda {
        
        [System.Xml.Serialization.XmlEnumAttribute("AED")]
        Aed,
        
        [System.Xml.Serialization.XmlEnumAttribute("AFN")]
        Afn,
        
        [System.Xml.Serialization.XmlEnumAttribute("ALL")]
        All,
        
        [System.Xml.Serialization.XmlEnumAttribute("AMD")]
        Amd,
        
        [System.Xml.Serialization.XmlEnumAttribute("ANG")]
        Ang,
        
        [System.Xml.Serialization.XmlEnumAttribute("AOA")]
        Aoa,
        
        [System.Xml.Serialization.XmlEnumAttribute("ARS")]
        Ars,
        
        [System.Xml.Serialization.XmlEnumAttribute("AUD")]
        Aud,
        
        [System.Xml.Serialization.XmlEnumAttribute("AWG")]
        Awg,
        
        [System.Xml.Serialization.XmlEnumAttribute("AZN")]
        Azn,
        
        [System.Xml.Serialization.XmlEnumAttribute("BAM")]
        Bam,
        
        [System.Xml.Serialization.XmlEnumAttribute("BBD")]
        Bbd,
        
        [System.Xml.Serialization.XmlEnumAttribute("BDT")]
        Bdt,
        
        [System.Xml.Serialization.XmlEnumAttribute("BGN")]
        Bgn,
        
        [System.Xml.Serialization.XmlEnumAttribute("BHD")]
        Bhd,
        
        [System.Xml.Serialization.XmlEnumAttribute("BIF")]
        Bif,
        
        [System.Xml.Serialization.XmlEnumAttribute("BMD")]
        Bmd,
        
        [System.Xml.Serialization.XmlEnumAttribute("BND")]
        Bnd,
        
        [System.Xml.Serialization.XmlEnumAttribute("BOB")]
        Bob,
        
        [System.Xml.Serialization.XmlEnumAttribute("BOV")]
        Bov,
        
        [System.Xml.Serialization.XmlEnumAttribute("BRL")]
        Brl,
        
        [System.Xml.Serialization.XmlEnumAttribute("BSD")]
        Bsd,
        
        [System.Xml.Serialization.XmlEnumAttribute("BTN")]
        Btn,
        
        [System.Xml.Serialization.XmlEnumAttribute("BWP")]
        Bwp,
        
        [System.Xml.Serialization.XmlEnumAttribute("BYR")]
        Byr,
        
        [System.Xml.Serialization.XmlEnumAttribute("BZD")]
        Bzd,
        
        [System.Xml.Serialization.XmlEnumAttribute("CAD")]
        Cad,
        
        [System.Xml.Serialization.XmlEnumAttribute("CDF")]
        Cdf,
        
        [System.Xml.Serialization.XmlEnumAttribute("CHE")]
        Che,
        
        [System.Xml.Serialization.XmlEnumAttribute("CHF")]
        Chf,
        
        [System.Xml.Serialization.XmlEnumAttribute("CHW")]
        Chw,
        
        [System.Xml.Serialization.XmlEnumAttribute("CLF")]
        Clf,
        
        [System.Xml.Serialization.XmlEnumAttribute("CLP")]
        Clp,
        
        [System.Xml.Serialization.XmlEnumAttribute("CNY")]
        Cny,
        
        [System.Xml.Serialization.XmlEnumAttribute("COP")]
        Cop,
        
        [System.Xml.Serialization.XmlEnumAttribute("COU")]
        Cou,
        
        [System.Xml.Serialization.XmlEnumAttribute("CRC")]
        Crc,
        
        [System.Xml.Serialization.XmlEnumAttribute("CUC")]
        Cuc,
        
        [System.Xml.Serialization.XmlEnumAttribute("CUP")]
        Cup,
        
        [System.Xml.Serialization.XmlEnumAttribute("CVE")]
        Cve,
        
        [System.Xml.Serialization.XmlEnumAttribute("CZK")]
        Czk,
        
        [System.Xml.Serialization.XmlEnumAttribute("DJF")]
        Djf,
        
        [System.Xml.Serialization.XmlEnumAttribute("DKK")]
        Dkk,
        
        [System.Xml.Serialization.XmlEnumAttribute("DOP")]
        Dop,
        
        [System.Xml.Serialization.XmlEnumAttribute("DZD")]
        Dzd,
        
        [System.Xml.Serialization.XmlEnumAttribute("EGP")]
        Egp,
        
        [System.Xml.Serialization.XmlEnumAttribute("ERN")]
        Ern,
        
        [System.Xml.Serialization.XmlEnumAttribute("ETB")]
        Etb,
        
        [System.Xml.Serialization.XmlEnumAttribute("EUR")]
        Eur,
        
        [System.Xml.Serialization.XmlEnumAttribute("FJD")]
        Fjd,
        
        [System.Xml.Serialization.XmlEnumAttribute("FKP")]
        Fkp,
        
        [System.Xml.Serialization.XmlEnumAttribute("GBP")]
        Gbp,
        
        [System.Xml.Serialization.XmlEnumAttribute("GEL")]
        Gel,
        
        [System.Xml.Serialization.XmlEnumAttribute("GHS")]
        Ghs,
        
        [System.Xml.Serialization.XmlEnumAttribute("GIP")]
        Gip,
        
        [System.Xml.Serialization.XmlEnumAttribute("GMD")]
        Gmd,
        
        [System.Xml.Serialization.XmlEnumAttribute("GNF")]
        Gnf,
        
        [System.Xml.Serialization.XmlEnumAttribute("GTQ")]
        Gtq,
        
        [System.Xml.Serialization.XmlEnumAttribute("GYD")]
        Gyd,
        
        [System.Xml.Serialization.XmlEnumAttribute("HKD")]
        Hkd,
        
        [System.Xml.Serialization.XmlEnumAttribute("HNL")]
        Hnl,
        
        [System.Xml.Serialization.XmlEnumAttribute("HRK")]
        Hrk,
        
        [System.Xml.Serialization.XmlEnumAttribute("HTG")]
        Htg,
        
        [System.Xml.Serialization.XmlEnumAttribute("HUF")]
        Huf,
        
        [System.Xml.Serialization.XmlEnumAttribute("IDR")]
        Idr,
        
        [System.Xml.Serialization.XmlEnumAttribute("ILS")]
        Ils,
        
        [System.Xml.Serialization.XmlEnumAttribute("INR")]
        Inr,
        
        [System.Xml.Serialization.XmlEnumAttribute("IQD")]
        Iqd,
        
        [System.Xml.Serialization.XmlEnumAttribute("IRR")]
        Irr,
        
        [System.Xml.Serialization.XmlEnumAttribute("ISK")]
        Isk,
        
        [System.Xml.Serialization.XmlEnumAttribute("JMD")]
        Jmd,
        
        [System.Xml.Serialization.XmlEnumAttribute("JOD")]
        Jod,
        
        [System.Xml.Serialization.XmlEnumAttribute("JPY")]
        Jpy,
        
        [System.Xml.Serialization.XmlEnumAttribute("KES")]
        Kes,
        
        [System.Xml.Serialization.XmlEnumAttribute("KGS")]
        Kgs,
        
        [System.Xml.Serialization.XmlEnumAttribute("KHR")]
        Khr,
        
        [System.Xml.Serialization.XmlEnumAttribute("KMF")]
        Kmf,
        
        [System.Xml.Serialization.XmlEnumAttribute("KPW")]
        Kpw,
        
        [System.Xml.Serialization.XmlEnumAttribute("KRW")]
        Krw,
        
        [System.Xml.Serialization.XmlEnumAttribute("KWD")]
        Kwd,
        
        [System.Xml.Serialization.XmlEnumAttribute("KYD")]
        Kyd,
        
        [System.Xml.Serialization.XmlEnumAttribute("KZT")]
        Kzt,
        
        [System.Xml.Serialization.XmlEnumAttribute("LAK")]
        Lak,
        
        [System.Xml.Serialization.XmlEnumAttribute("LBP")]
        Lbp,
        
        [System.Xml.Serialization.XmlEnumAttribute("LKR")]
        Lkr,
        
        [System.Xml.Serialization.XmlEnumAttribute("LRD")]
        Lrd,
        
        [System.Xml.Serialization.XmlEnumAttribute("LSL")]
        Lsl,
        
        [System.Xml.Serialization.XmlEnumAttribute("LYD")]
        Lyd,
        
        [System.Xml.Serialization.XmlEnumAttribute("MAD")]
        Mad,
        
        [System.Xml.Serialization.XmlEnumAttribute("MDL")]
        Mdl,
        
        [System.Xml.Serialization.XmlEnumAttribute("MGA")]
        Mga,
        
        [System.Xml.Serialization.XmlEnumAttribute("MKD")]
        Mkd,
        
        [System.Xml.Serialization.XmlEnumAttribute("MMK")]
        Mmk,
        
        [System.Xml.Serialization.XmlEnumAttribute("MNT")]
        Mnt,
        
        [System.Xml.Serialization.XmlEnumAttribute("MOP")]
        Mop,
        
        [System.Xml.Serialization.XmlEnumAttribute("MRO")]
        Mro,
        
        [System.Xml.Serialization.XmlEnumAttribute("MUR")]
        Mur,
        
        [System.Xml.Serialization.XmlEnumAttribute("MVR")]
        Mvr,
        
        [System.Xml.Serialization.XmlEnumAttribute("MWK")]
        Mwk,
        
        [System.Xml.Serialization.XmlEnumAttribute("MXN")]
        Mxn,
        
        [System.Xml.Serialization.XmlEnumAttribute("MXV")]
        Mxv,
        
        [System.Xml.Serialization.XmlEnumAttribute("MYR")]
        Myr,
        
        [System.Xml.Serialization.XmlEnumAttribute("MZN")]
        Mzn,
        
        [System.Xml.Serialization.XmlEnumAttribute("NAD")]
        Nad,
        
        [System.Xml.Serialization.XmlEnumAttribute("NGN")]
        Ngn,
        
        [System.Xml.Serialization.XmlEnumAttribute("NIO")]
        Nio,
        
        [System.Xml.Serialization.XmlEnumAttribute("NOK")]
        Nok,
        
        [System.Xml.Serialization.XmlEnumAttribute("NPR")]
        Npr,
        
        [System.Xml.Serialization.XmlEnumAttribute("NZD")]
        Nzd,
        
        [System.Xml.Serialization.XmlEnumAttribute("OMR")]
        Omr,
        
        [System.Xml.Serialization.XmlEnumAttribute("PAB")]
        Pab,
        
        [System.Xml.Serialization.XmlEnumAttribute("PEN")]
        Pen,
        
        [System.Xml.Serialization.XmlEnumAttribute("PGK")]
        Pgk,
        
        [System.Xml.Serialization.XmlEnumAttribute("PHP")]
        Php,
        
        [System.Xml.Serialization.XmlEnumAttribute("PKR")]
        Pkr,
        
        [System.Xml.Serialization.XmlEnumAttribute("PLN")]
        Pln,
        
        [System.Xml.Serialization.XmlEnumAttribute("PYG")]
        Pyg,
        
        [System.Xml.Serialization.XmlEnumAttribute("QAR")]
        Qar,
        
        [System.Xml.Serialization.XmlEnumAttribute("RON")]
        Ron,
        
        [System.Xml.Serialization.XmlEnumAttribute("RSD")]
        Rsd,
        
        [System.Xml.Serialization.XmlEnumAttribute("RUB")]
        Rub,
        
        [System.Xml.Serialization.XmlEnumAttribute("RWF")]
        Rwf,
        
        [System.Xml.Serialization.XmlEnumAttribute("SAR")]
        Sar,
        
        [System.Xml.Serialization.XmlEnumAttribute("SBD")]
        Sbd,
        
        [System.Xml.Serialization.XmlEnumAttribute("SCR")]
        Scr,
        
        [System.Xml.Serialization.XmlEnumAttribute("SDG")]
        Sdg,
        
        [System.Xml.Serialization.XmlEnumAttribute("SEK")]
        Sek,
        
        [System.Xml.Serialization.XmlEnumAttribute("SGD")]
        Sgd,
        
        [System.Xml.Serialization.XmlEnumAttribute("SHP")]
        Shp,
        
        [System.Xml.Serialization.XmlEnumAttribute("SLL")]
        Sll,
        
        [System.Xml.Serialization.XmlEnumAttribute("SOS")]
        Sos,
        
        [System.Xml.Serialization.XmlEnumAttribute("SRD")]
        Srd,
        
        [System.Xml.Serialization.XmlEnumAttribute("SSP")]
        Ssp,
        
        [System.Xml.Serialization.XmlEnumAttribute("STD")]
        Std,
        
        [System.Xml.Serialization.XmlEnumAttribute("SVC")]
        Svc,
        
        [System.Xml.Serialization.XmlEnumAttribute("SYP")]
        Syp,
        
        [System.Xml.Serialization.XmlEnumAttribute("SZL")]
        Szl,
        
        [System.Xml.Serialization.XmlEnumAttribute("THB")]
        Thb,
        
        [System.Xml.Serialization.XmlEnumAttribute("TJS")]
        Tjs,
        
        [System.Xml.Serialization.XmlEnumAttribute("TMT")]
        Tmt,
        
        [System.Xml.Serialization.XmlEnumAttribute("TND")]
        Tnd,
        
        [System.Xml.Serialization.XmlEnumAttribute("TOP")]
        Top,
        
        [System.Xml.Serialization.XmlEnumAttribute("TRY")]
        Try,
        
        [System.Xml.Serialization.XmlEnumAttribute("TTD")]
        Ttd,
        
        [System.Xml.Serialization.XmlEnumAttribute("TWD")]
        Twd,
        
        [System.Xml.Serialization.XmlEnumAttribute("TZS")]
        Tzs,
        
        [System.Xml.Serialization.XmlEnumAttribute("UAH")]
        Uah,
        
        [System.Xml.Serialization.XmlEnumAttribute("UGX")]
        Ugx,
        
        [System.Xml.Serialization.XmlEnumAttribute("USD")]
        Usd,
        
        [System.Xml.Serialization.XmlEnumAttribute("USN")]
        Usn,
        
        [System.Xml.Serialization.XmlEnumAttribute("UYI")]
        Uyi,
        
        [System.Xml.Serialization.XmlEnumAttribute("UYU")]
        Uyu,
        
        [System.Xml.Serialization.XmlEnumAttribute("UZS")]
        Uzs,
        
        [System.Xml.Serialization.XmlEnumAttribute("VEF")]
        Vef,
        
        [System.Xml.Serialization.XmlEnumAttribute("VND")]
        Vnd,
        
        [System.Xml.Serialization.XmlEnumAttribute("VUV")]
        Vuv,
        
        [System.Xml.Serialization.XmlEnumAttribute("WST")]
        Wst,
        
        [System.Xml.Serialization.XmlEnumAttribute("XAF")]
        Xaf,
        
        [System.Xml.Serialization.XmlEnumAttribute("XCD")]
        Xcd,
        
        [System.Xml.Serialization.XmlEnumAttribute("XDR")]
        Xdr,
        
        [System.Xml.Serialization.XmlEnumAttribute("XOF")]
        Xof,
        
        [System.Xml.Serialization.XmlEnumAttribute("XPF")]
        Xpf,
        
        [System.Xml.Serialization.XmlEnumAttribute("XSU")]
        Xsu,
        
        [System.Xml.Serialization.XmlEnumAttribute("XUA")]
        Xua,
        
        [System.Xml.Serialization.XmlEnumAttribute("YER")]
        Yer,
        
        [System.Xml.Serialization.XmlEnumAttribute("ZAR")]
        Zar,
        
        [System.Xml.Serialization.XmlEnumAttribute("ZMW")]
        Zmw,
        
        [System.Xml.Serialization.XmlEnumAttribute("ZWL")]
        Zwl,
    }
    
    /// <summary>
    /// Los tipos de descuentos a utilizar en el campo &quot;Código del Descuento&quot; del Descuento
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.ComponentModel.DescriptionAttribute("Los tipos de descuentos a utilizar en el campo \"Código del Descuento\" del Descuento")]
    public enum CodigoDescuentoType {
        
        /// <summary>
        /// Descuento por Regalía
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        [System.ComponentModel.DescriptionAttribute("Descuento por Regalía")]
        Item01,
        
        /// <summary>
        /// Descuento por Regalía IVA Cobrado al Cliente
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        [System.ComponentModel.DescriptionAttribute("Descuento por Regalía IVA Cobrado al Cliente")]
        Item02,
        
        /// <summary>
        /// Descuento por Bonificación
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        [System.ComponentModel.DescriptionAttribute("Descuento por Bonificación")]
        Item03,
        
        /// <summary>
        /// Descuento por volumen 
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        [System.ComponentModel.DescriptionAttribute("Descuento por volumen")]
        Item04,
        
        /// <summary>
        /// Descuento por Temporada (estacional)
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        [System.ComponentModel.DescriptionAttribute("Descuento por Temporada (estacional)")]
        Item05,
        
        /// <summary>
        /// Descuento promocional 
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        [System.ComponentModel.DescriptionAttribute("Descuento promocional")]
        Item06,
        
        /// <summary>
        /// Descuento Comercial
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        [System.ComponentModel.DescriptionAttribute("Descuento Comercial")]
        Item07,
        
        /// <summary>
        /// Descuento por frecuencia
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        [System.ComponentModel.DescriptionAttribute("Descuento por frecuencia")]
        Item08,
        
        /// <summary>
        /// Descuento sostenido
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        [System.ComponentModel.DescriptionAttribute("Descuento sostenido")]
        Item09,
        
        /// <summary>
        /// Otros descuentos
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        [System.ComponentModel.DescriptionAttribute("Otros descuentos")]
        Item99,
    }
    
    /// <summary>
    /// Código del impuesto: 
    /// 
    /// 01 Impuesto al valor agregado
    /// 
    /// 
    /// 02 Impuesto Selectivo de Consumo
    /// 
    /// 
    /// 03 Impuesto único a los combustivos
    /// 
    /// 
    /// 04 Impuesto específico de bebidas alcohólicas
    /// 
    /// 
    /// 05 Impuesto específico sobre las bebidas envasadas sin contenido alcohólico y jabones de tocador
    /// 
    /// 
    /// 06 Impuesto a los productos de tabaco
    /// 
    /// 
    /// 07 IVA (cálculo especial)
    /// 
    /// 
    /// 08 IVA Regimen de Bienes Usados (Factor)
    /// 
    /// 
    /// 12 Impuesto Especifico al cemento
    /// 
    /// 
    /// 99 Otros
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.ComponentModel.DescriptionAttribute("Código del impuesto: 01 Impuesto al valor agregado, 02 Impuesto Selectivo de Consumo, 03" +
        " Impuesto único a los combustivos, 04 Impuesto específico de bebidas alcohólicas" +
        ", 05 Impuesto específico sobre las bebidas envasadas sin contenido alcohólico y j" +
        "abones de tocador, 06 Impuesto a los productos de tabaco, 07 IVA (cálculo especia" +
        "l), 08 IVA Regimen de Bienes Usados (Factor), 12 Impuesto Especifico al cemento, " +
        "99 Otros")]
    public enum CodigoImpuestoType {
        
        /// <summary>
        /// Impuesto al Valor Agregado
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        [System.ComponentModel.DescriptionAttribute("Impuesto al Valor Agregado")]
        Item01,
        
        /// <summary>
        /// Impuesto Selectivo de Consumo
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        [System.ComponentModel.DescriptionAttribute("Impuesto Selectivo de Consumo")]
        Item02,
        
        /// <summary>
        /// Impuesto unico a los combustivos
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        [System.ComponentModel.DescriptionAttribute("Impuesto unico a los combustivos")]
        Item03,
        
        /// <summary>
        /// Impuesto especifico de bebidas alcohólicas
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        [System.ComponentModel.DescriptionAttribute("Impuesto especifico de bebidas alcohólicas")]
        Item04,
        
        /// <summary>
        /// impuesto especifico sobre las bebidas envasadas sin contenido alcoholico y jabones de
        ///                     tocador
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        [System.ComponentModel.DescriptionAttribute("impuesto especifico sobre las bebidas envasadas sin contenido alcoholico y jabone" +
            "s de tocador")]
        Item05,
        
        /// <summary>
        /// impuesto a los productos de tabaco
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        [System.ComponentModel.DescriptionAttribute("impuesto a los productos de tabaco")]
        Item06,
        
        /// <summary>
        /// IVA (cálculo especial)
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        [System.ComponentModel.DescriptionAttribute("IVA (cálculo especial)")]
        Item07,
        
        /// <summary>
        /// IVA Régimen de Bienes Usados (Factor)
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        [System.ComponentModel.DescriptionAttribute("IVA Régimen de Bienes Usados (Factor)")]
        Item08,
        
        /// <summary>
        /// Impuesto Especifico al Cemento
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        [System.ComponentModel.DescriptionAttribute("Impuesto Especifico al Cemento")]
        Item12,
        
        /// <summary>
        /// Otros
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        [System.ComponentModel.DescriptionAttribute("Otros")]
        Item99,
    }
}
