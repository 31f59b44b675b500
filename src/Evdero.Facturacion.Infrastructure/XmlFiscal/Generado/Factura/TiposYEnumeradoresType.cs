using System.ComponentModel;
using System.Xml.Serialization;

#pragma warning disable CS1591

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [Description("Unidades de Medida basadas en el estándar RTC 443:2010")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
    public enum UnidadMedidaType {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        [Description("uno (índice de refracción)")]
        Item1,

        [System.Xml.Serialization.XmlEnumAttribute("´")]
        [Description("minuto")]
        Empty,

        [System.Xml.Serialization.XmlEnumAttribute("´´")]
        [Description("segundo")]
        Empty1,

        [System.Xml.Serialization.XmlEnumAttribute("°C")]
        [Description("grado Celsius")]
        C,

        [System.Xml.Serialization.XmlEnumAttribute("1/m")]
        [Description("1 por metro")]
        Item1M,

        [Description("Ampere")]
        A,

        [System.Xml.Serialization.XmlEnumAttribute("A/m")]
        [Description("ampere por metro")]
        AM,

        [System.Xml.Serialization.XmlEnumAttribute("A/m²")]
        [Description("ampere por metro cuadrado")]
        AM_,

        [Description("Activo Virtual")]
        Acv,

        [Description("Alquiler de uso habitacional")]
        Al,

        [Description("Alquiler de uso comercial")]
        Alc,

        [Description("bel")]
        B,

        [Description("Becquerel")]
        Bq,

        [System.Xml.Serialization.XmlEnumAttribute("C")]
        [Description("coulomb")]
        C1,

        [System.Xml.Serialization.XmlEnumAttribute("C/kg")]
        [Description("coulomb por kilogramo")]
        CKg,

        [System.Xml.Serialization.XmlEnumAttribute("C/m²")]
        [Description("coulomb por metro cuadrado")]
        CM_,

        [System.Xml.Serialization.XmlEnumAttribute("C/m³")]
        [Description("coulomb por metro cúbico")]
        CM_1,

        [Description("Cajuela de café")]
        Cc,

        [Description("Candela")]
        Cd,

        [System.Xml.Serialization.XmlEnumAttribute("cd/m²")]
        [Description("candela por metro cuadrado")]
        CdM_,

        [Description("Comisiones")]
        Cm,

        [System.Xml.Serialization.XmlEnumAttribute("cm")]
        [Description("centímetro")]
        Cm1,

        [Description("cuartillos de café")]
        Cu,

        [Description("día")]
        D,

        [System.Xml.Serialization.XmlEnumAttribute("eV")]
        [Description("electronvolt")]
        Ev,

        [Description("farad")]
        F,

        [System.Xml.Serialization.XmlEnumAttribute("F/m")]
        [Description("farad por metro")]
        FM,

        [Description("fanega de café")]
        Fa,

        [Description("Gramo")]
        G,

        [Description("Galón")]
        Gal,

        [Description("gray")]
        Gy,

        [System.Xml.Serialization.XmlEnumAttribute("Gy/s")]
        [Description("gray por segundo")]
        GyS,

        [System.Xml.Serialization.XmlEnumAttribute("h")]
        [Description("hora")]
        H,

        [System.Xml.Serialization.XmlEnumAttribute("H")]
        [Description("henry")]
        H1,

        [System.Xml.Serialization.XmlEnumAttribute("H/m")]
        [Description("henry por metro")]
        HM,

        [Description("hertz")]
        Hz,

        [Description("Intereses")]
        I,

        [Description("Joule")]
        J,

        [System.Xml.Serialization.XmlEnumAttribute("J/(kg·K)")]
        [Description("joule por kilogramo kelvin")]
        JKgK,

        [System.Xml.Serialization.XmlEnumAttribute("J/(mol·K)")]
        [Description("joule por mol kelvin")]
        JMolK,

        [System.Xml.Serialization.XmlEnumAttribute("J/K")]
        [Description("joule por kelvin")]
        JK,

        [System.Xml.Serialization.XmlEnumAttribute("J/kg")]
        [Description("joule por kilogramo")]
        JKg,

        [System.Xml.Serialization.XmlEnumAttribute("J/m³")]
        [Description("joule por metro cúbico")]
        JM_,

        [System.Xml.Serialization.XmlEnumAttribute("J/mol")]
        [Description("joule por mol")]
        JMol,

        [Description("Kelvin")]
        K,

        [Description("katal")]
        Kat,

        [System.Xml.Serialization.XmlEnumAttribute("kat/m³")]
        [Description("katal por metro cúbico")]
        KatM_,

        [Description("Kilogramo")]
        Kg,

        [System.Xml.Serialization.XmlEnumAttribute("kg/m³")]
        [Description("kilogramo por metro cúbico")]
        KgM_,

        [Description("Kilometro")]
        Km,

        [Description("kilovatios")]
        Kw,

        [System.Xml.Serialization.XmlEnumAttribute("kWh")]
        [Description("Kilovatios por hora")]
        KWh,

        [Description("litro")]
        L,

        [Description("lumen")]
        Lm,

        [Description("pulgada")]
        Ln,

        [Description("lux")]
        Lx,

        [Description("Metro")]
        M,

        [System.Xml.Serialization.XmlEnumAttribute("m/s")]
        [Description("metro por segundo")]
        MS,

        [System.Xml.Serialization.XmlEnumAttribute("m/s²")]
        [Description("metro por segundo cuadrado")]
        MS_,

        [System.Xml.Serialization.XmlEnumAttribute("m²")]
        [Description("metro cuadrado")]
        M_,

        [System.Xml.Serialization.XmlEnumAttribute("m³")]
        [Description("metro cúbico")]
        M_1,

        [Description("minuto")]
        Min,

        [System.Xml.Serialization.XmlEnumAttribute("mL")]
        [Description("mililitro")]
        Ml,

        [Description("Milímetro")]
        Mm,

        [Description("Mol")]
        Mol,

        [System.Xml.Serialization.XmlEnumAttribute("mol/m³")]
        [Description("mol por metro cúbico")]
        MolM_,

        [Description("newton")]
        N,

        [System.Xml.Serialization.XmlEnumAttribute("N/m")]
        [Description("newton por metro")]
        NM,

        [System.Xml.Serialization.XmlEnumAttribute("N·m")]
        [Description("newton metro")]
        NM1,

        [Description("neper")]
        Np,

        [Description("grado")]
        º,

        [Description("Otro tipo de servicio")]
        Os,

        [Description("Se debe indicar la descripción de la medida a utilizar")]
        Otros,

        [Description("Onzas")]
        Oz,

        [Description("pascal")]
        Pa,

        [System.Xml.Serialization.XmlEnumAttribute("Pa·s")]
        [Description("pascal segundo")]
        PaS,

        [Description("Quintal")]
        Qq,

        [Description("radián")]
        Rad,

        [System.Xml.Serialization.XmlEnumAttribute("rad/s")]
        [Description("radián por segundo")]
        RadS,

        [System.Xml.Serialization.XmlEnumAttribute("rad/s²")]
        [Description("radián por segundo cuadrado")]
        RadS_,

        [Description("siemens")]
        S,

        [System.Xml.Serialization.XmlEnumAttribute("s")]
        [Description("Segundo")]
        S1,

        [Description("Servicios Profesionales")]
        Sp,

        [Description("Servicios personales")]
        Spe,

        [Description("estereorradián")]
        Sr,

        [Description("Servicios técnicos")]
        St,

        [Description("sievert")]
        Sv,

        [System.Xml.Serialization.XmlEnumAttribute("t")]
        [Description("tonelada")]
        T,

        [System.Xml.Serialization.XmlEnumAttribute("T")]
        [Description("tesla")]
        T1,

        [Description("unidad de masa atómica unificada")]
        U,

        [Description("unidad astronómica")]
        Ua,

        [Description("Unidad")]
        Unid,

        [Description("volt")]
        V,

        [System.Xml.Serialization.XmlEnumAttribute("V/m")]
        [Description("volt por metro")]
        VM,

        [Description("Watt")]
        W,

        [System.Xml.Serialization.XmlEnumAttribute("W/(m·K)")]
        [Description("watt por metro kevin")]
        WMK,

        [System.Xml.Serialization.XmlEnumAttribute("W/(m²·sr)")]
        [Description("watt por metro cuadrado estereorradián")]
        WM_Sr,

        [System.Xml.Serialization.XmlEnumAttribute("W/m²")]
        [Description("watt por metro cuadrado")]
        WM_,

        [System.Xml.Serialization.XmlEnumAttribute("W/sr")]
        [Description("watt por estereorradián")]
        WSr,

        [Description("weber")]
        Wb,

        [Description("ohm")]
        Ω,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [Description("Tipos de transacción para el caso de transacciones con tratamientos tributarios específicos")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
    public enum TipoTransaccionType {
        
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        [Description("Venta Normal de Bienes y Servicios (Transacción General)")]
        Item01,

        [System.Xml.Serialization.XmlEnumAttribute("02")]
        [Description("Mercancía de Autoconsumo exento")]
        Item02,

        [System.Xml.Serialization.XmlEnumAttribute("03")]
        [Description("Mercancía de Autoconsumo gravado")]
        Item03,

        [System.Xml.Serialization.XmlEnumAttribute("04")]
        [Description("Servicio de Autoconsumo exento")]
        Item04,

        [System.Xml.Serialization.XmlEnumAttribute("05")]
        [Description("Servicio de Autoconsumo gravado")]
        Item05,

        [System.Xml.Serialization.XmlEnumAttribute("06")]
        [Description("Cuota de afiliación")]
        Item06,

        [System.Xml.Serialization.XmlEnumAttribute("07")]
        [Description("Cuota de afiliación Exenta")]
        Item07,

        [System.Xml.Serialization.XmlEnumAttribute("08")]
        [Description("Bienes de Capital para el emisor")]
        Item08,

        [System.Xml.Serialization.XmlEnumAttribute("09")]
        [Description("Bienes de Capital para el receptor")]
        Item09,

        [System.Xml.Serialization.XmlEnumAttribute("10")]
        [Description("Bienes de Capital para el emisor y el receptor")]
        Item10,

        [System.Xml.Serialization.XmlEnumAttribute("11")]
        [Description("Bienes de capital de autoconsumo exento para el emisor")]
        Item11,

        [System.Xml.Serialization.XmlEnumAttribute("12")]
        [Description("Bienes de capital sin contraprestación a terceros exento para el emisor")]
        Item12,

        [System.Xml.Serialization.XmlEnumAttribute("13")]
        [Description("Sin contraprestación a terceros")]
        Item13,
    }
}
