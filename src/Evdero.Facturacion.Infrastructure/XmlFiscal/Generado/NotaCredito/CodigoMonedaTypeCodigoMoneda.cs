using System.Xml.Serialization;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica", AnonymousType=true)]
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
