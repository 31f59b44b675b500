namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
    public enum CodigoMonedaTypeCodigoMoneda
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AED")]
        Aed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AFN")]
        Afn,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ALL")]
        All,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AMD")]
        Amd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ANG")]
        Ang,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AOA")]
        Aoa,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ARS")]
        Ars,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AUD")]
        Aud,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AWG")]
        Awg,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AZN")]
        Azn,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BAM")]
        Bam,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BBD")]
        Bbd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BDT")]
        Bdt,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BGN")]
        Bgn,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BHD")]
        Bhd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BIF")]
        Bif,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BMD")]
        Bmd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BND")]
        Bnd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BOB")]
        Bob,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BOV")]
        Bov,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BRL")]
        Brl,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BSD")]
        Bsd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BTN")]
        Btn,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BWP")]
        Bwp,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BYR")]
        Byr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BZD")]
        Bzd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CAD")]
        Cad,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CDF")]
        Cdf,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CHE")]
        Che,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CHF")]
        Chf,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CHW")]
        Chw,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CLF")]
        Clf,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CLP")]
        Clp,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CNY")]
        Cny,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("COP")]
        Cop,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("COU")]
        Cou,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CRC")]
        Crc,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CUC")]
        Cuc,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CUP")]
        Cup,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CVE")]
        Cve,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CZK")]
        Czk,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DJF")]
        Djf,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DKK")]
        Dkk,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DOP")]
        Dop,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DZD")]
        Dzd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EGP")]
        Egp,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ERN")]
        Ern,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ETB")]
        Etb,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EUR")]
        Eur,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FJD")]
        Fjd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FKP")]
        Fkp,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GBP")]
        Gbp,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GEL")]
        Gel,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GHS")]
        Ghs,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GIP")]
        Gip,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GMD")]
        Gmd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GNF")]
        Gnf,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GTQ")]
        Gtq,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GYD")]
        Gyd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HKD")]
        Hkd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HNL")]
        Hnl,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HRK")]
        Hrk,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HTG")]
        Htg,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HUF")]
        Huf,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("IDR")]
        Idr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ILS")]
        Ils,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("INR")]
        Inr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("IQD")]
        Iqd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("IRR")]
        Irr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ISK")]
        Isk,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("JMD")]
        Jmd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("JOD")]
        Jod,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("JPY")]
        Jpy,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KES")]
        Kes,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KGS")]
        Kgs,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KHR")]
        Khr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KMF")]
        Kmf,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KPW")]
        Kpw,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KRW")]
        Krw,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KWD")]
        Kwd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KYD")]
        Kyd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("KZT")]
        Kzt,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LAK")]
        Lak,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LBP")]
        Lbp,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LKR")]
        Lkr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LRD")]
        Lrd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LSL")]
        Lsl,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LYD")]
        Lyd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MAD")]
        Mad,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MDL")]
        Mdl,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MGA")]
        Mga,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MKD")]
        Mkd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MMK")]
        Mmk,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MNT")]
        Mnt,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MOP")]
        Mop,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MRO")]
        Mro,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MUR")]
        Mur,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MVR")]
        Mvr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MWK")]
        Mwk,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MXN")]
        Mxn,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MXV")]
        Mxv,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MYR")]
        Myr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MZN")]
        Mzn,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NAD")]
        Nad,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NGN")]
        Ngn,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NIO")]
        Nio,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NOK")]
        Nok,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NPR")]
        Npr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NZD")]
        Nzd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("OMR")]
        Omr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PAB")]
        Pab,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PEN")]
        Pen,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PGK")]
        Pgk,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PHP")]
        Php,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PKR")]
        Pkr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PLN")]
        Pln,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PYG")]
        Pyg,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("QAR")]
        Qar,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RON")]
        Ron,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RSD")]
        Rsd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RUB")]
        Rub,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RWF")]
        Rwf,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SAR")]
        Sar,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SBD")]
        Sbd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SCR")]
        Scr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SDG")]
        Sdg,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SEK")]
        Sek,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SGD")]
        Sgd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SHP")]
        Shp,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SLL")]
        Sll,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SOS")]
        Sos,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SRD")]
        Srd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SSP")]
        Ssp,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("STD")]
        Std,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SVC")]
        Svc,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SYP")]
        Syp,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SZL")]
        Szl,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("THB")]
        Thb,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TJS")]
        Tjs,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TMT")]
        Tmt,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TND")]
        Tnd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TOP")]
        Top,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TRY")]
        Try,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TTD")]
        Ttd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TWD")]
        Twd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TZS")]
        Tzs,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UAH")]
        Uah,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UGX")]
        Ugx,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("USD")]
        Usd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("USN")]
        Usn,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UYI")]
        Uyi,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UYU")]
        Uyu,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UZS")]
        Uzs,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("VEF")]
        Vef,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("VND")]
        Vnd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("VUV")]
        Vuv,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("WST")]
        Wst,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("XAF")]
        Xaf,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("XCD")]
        Xcd,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("XDR")]
        Xdr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("XOF")]
        Xof,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("XPF")]
        Xpf,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("XSU")]
        Xsu,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("XUA")]
        Xua,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("YER")]
        Yer,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ZAR")]
        Zar,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ZMW")]
        Zmw,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ZWL")]
        Zwl,
    }
}
