namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito {
    /// <summary>
    /// Unidades de Medida basadas en el estándar RTC 443:2010
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.ComponentModel.DescriptionAttribute("Unidades de Medida basadas en el estándar RTC 443:2010")]
    public enum UnidadMedidaType {
        
        /// <summary>
        /// uno (índice de refracción)
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        [System.ComponentModel.DescriptionAttribute("uno (índice de refracción)")]
        Item1,
        
        /// <summary>
        /// minuto
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("´")]
        [System.ComponentModel.DescriptionAttribute("minuto")]
        Empty,
        
        /// <summary>
        /// segundo
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("´´")]
        [System.ComponentModel.DescriptionAttribute("segundo")]
        Empty1,
        
        /// <summary>
        /// grado Celsius
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("°C")]
        [System.ComponentModel.DescriptionAttribute("grado Celsius")]
        C,
        
        /// <summary>
        /// 1 por metro
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1/m")]
        [System.ComponentModel.DescriptionAttribute("1 por metro")]
        Item1M,
        
        /// <summary>
        /// Ampere
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Ampere")]
        A,
        
        /// <summary>
        /// ampere por metro
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("A/m")]
        [System.ComponentModel.DescriptionAttribute("ampere por metro")]
        AM,
        
        /// <summary>
        /// ampere por metro cuadrado
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("A/m²")]
        [System.ComponentModel.DescriptionAttribute("ampere por metro cuadrado")]
        AM_,
        
        /// <summary>
        /// Activo Virtual
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Activo Virtual")]
        Acv,
        
        /// <summary>
        /// Alquiler de uso habitacional
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Alquiler de uso habitacional")]
        Al,
        
        /// <summary>
        /// Alquiler de uso comercial
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Alquiler de uso comercial")]
        Alc,
        
        /// <summary>
        /// bel
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("bel")]
        B,
        
        /// <summary>
        /// Becquerel
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Becquerel")]
        Bq,
        
        /// <summary>
        /// coulomb
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("C")]
        [System.ComponentModel.DescriptionAttribute("coulomb")]
        C1,
        
        /// <summary>
        /// coulomb por kilogramo
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("C/kg")]
        [System.ComponentModel.DescriptionAttribute("coulomb por kilogramo")]
        CKg,
        
        /// <summary>
        /// coulomb por metro cuadrado
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("C/m²")]
        [System.ComponentModel.DescriptionAttribute("coulomb por metro cuadrado")]
        CM_,
        
        /// <summary>
        /// coulomb por metro cúbico
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("C/m³")]
        [System.ComponentModel.DescriptionAttribute("coulomb por metro cúbico")]
        CM_1,
        
        /// <summary>
        /// Cajuela de café
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Cajuela de café")]
        Cc,
        
        /// <summary>
        /// Candela
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Candela")]
        Cd,
        
        /// <summary>
        /// candela por metro cuadrado
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("cd/m²")]
        [System.ComponentModel.DescriptionAttribute("candela por metro cuadrado")]
        CdM_,
        
        /// <summary>
        /// Comisiones
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Comisiones")]
        Cm,
        
        /// <summary>
        /// centímetro
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("cm")]
        [System.ComponentModel.DescriptionAttribute("centímetro")]
        Cm1,
        
        /// <summary>
        /// cuartillos de café
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("cuartillos de café")]
        Cu,
        
        /// <summary>
        /// día
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("día")]
        D,
        
        /// <summary>
        /// electronvolt
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("eV")]
        [System.ComponentModel.DescriptionAttribute("electronvolt")]
        Ev,
        
        /// <summary>
        /// farad
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("farad")]
        F,
        
        /// <summary>
        /// farad por metro
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("F/m")]
        [System.ComponentModel.DescriptionAttribute("farad por metro")]
        FM,
        
        /// <summary>
        /// fanega de café
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("fanega de café")]
        Fa,
        
        /// <summary>
        /// Gramo
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Gramo")]
        G,
        
        /// <summary>
        /// Galón
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Galón")]
        Gal,
        
        /// <summary>
        /// gray
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("gray")]
        Gy,
        
        /// <summary>
        /// gray por segundo
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("Gy/s")]
        [System.ComponentModel.DescriptionAttribute("gray por segundo")]
        GyS,
        
        /// <summary>
        /// hora
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("h")]
        [System.ComponentModel.DescriptionAttribute("hora")]
        H,
        
        /// <summary>
        /// henry
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("H")]
        [System.ComponentModel.DescriptionAttribute("henry")]
        H1,
        
        /// <summary>
        /// henry por metro
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("H/m")]
        [System.ComponentModel.DescriptionAttribute("henry por metro")]
        HM,
        
        /// <summary>
        /// hertz
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("hertz")]
        Hz,
        
        /// <summary>
        /// Intereses
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Intereses")]
        I,
        
        /// <summary>
        /// Joule
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Joule")]
        J,
        
        /// <summary>
        /// joule por kilogramo kelvin
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("J/(kg·K)")]
        [System.ComponentModel.DescriptionAttribute("joule por kilogramo kelvin")]
        JKgK,
        
        /// <summary>
        /// joule por mol kelvin
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("J/(mol·K)")]
        [System.ComponentModel.DescriptionAttribute("joule por mol kelvin")]
        JMolK,
        
        /// <summary>
        /// joule por kelvin
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("J/K")]
        [System.ComponentModel.DescriptionAttribute("joule por kelvin")]
        JK,
        
        /// <summary>
        /// joule por kilogramo
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("J/kg")]
        [System.ComponentModel.DescriptionAttribute("joule por kilogramo")]
        JKg,
        
        /// <summary>
        /// joule por metro cúbico
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("J/m³")]
        [System.ComponentModel.DescriptionAttribute("joule por metro cúbico")]
        JM_,
        
        /// <summary>
        /// joule por mol
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("J/mol")]
        [System.ComponentModel.DescriptionAttribute("joule por mol")]
        JMol,
        
        /// <summary>
        /// Kelvin
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Kelvin")]
        K,
        
        /// <summary>
        /// katal
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("katal")]
        Kat,
        
        /// <summary>
        /// katal por metro cúbico
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("kat/m³")]
        [System.ComponentModel.DescriptionAttribute("katal por metro cúbico")]
        KatM_,
        
        /// <summary>
        /// Kilogramo
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Kilogramo")]
        Kg,
        
        /// <summary>
        /// kilogramo por metro cúbico
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("kg/m³")]
        [System.ComponentModel.DescriptionAttribute("kilogramo por metro cúbico")]
        KgM_,
        
        /// <summary>
        /// Kilometro
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Kilometro")]
        Km,
        
        /// <summary>
        /// kilovatios
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("kilovatios")]
        Kw,
        
        /// <summary>
        /// Kilovatios por hora
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("kWh")]
        [System.ComponentModel.DescriptionAttribute("Kilovatios por hora")]
        KWh,
        
        /// <summary>
        /// litro
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("litro")]
        L,
        
        /// <summary>
        /// lumen
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("lumen")]
        Lm,
        
        /// <summary>
        /// pulgada
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("pulgada")]
        Ln,
        
        /// <summary>
        /// lux
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("lux")]
        Lx,
        
        /// <summary>
        /// Metro
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Metro")]
        M,
        
        /// <summary>
        /// metro por segundo
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("m/s")]
        [System.ComponentModel.DescriptionAttribute("metro por segundo")]
        MS,
        
        /// <summary>
        /// metro por segundo cuadrado
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("m/s²")]
        [System.ComponentModel.DescriptionAttribute("metro por segundo cuadrado")]
        MS_,
        
        /// <summary>
        /// metro cuadrado
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("m²")]
        [System.ComponentModel.DescriptionAttribute("metro cuadrado")]
        M_,
        
        /// <summary>
        /// metro cúbico
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("m³")]
        [System.ComponentModel.DescriptionAttribute("metro cúbico")]
        M_1,
        
        /// <summary>
        /// minuto
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("minuto")]
        Min,
        
        /// <summary>
        /// mililitro
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("mL")]
        [System.ComponentModel.DescriptionAttribute("mililitro")]
        Ml,
        
        /// <summary>
        /// Milímetro
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Milímetro")]
        Mm,
        
        /// <summary>
        /// Mol
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Mol")]
        Mol,
        
        /// <summary>
        /// mol por metro cúbico
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("mol/m³")]
        [System.ComponentModel.DescriptionAttribute("mol por metro cúbico")]
        MolM_,
        
        /// <summary>
        /// newton
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("newton")]
        N,
        
        /// <summary>
        /// newton por metro
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("N/m")]
        [System.ComponentModel.DescriptionAttribute("newton por metro")]
        NM,
        
        /// <summary>
        /// newton metro
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("N·m")]
        [System.ComponentModel.DescriptionAttribute("newton metro")]
        NM1,
        
        /// <summary>
        /// neper
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("neper")]
        Np,
        
        /// <summary>
        /// grado
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("grado")]
        º,
        
        /// <summary>
        /// Otro tipo de servicio 
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Otro tipo de servicio")]
        Os,
        
        /// <summary>
        /// Se debe indicar la descripción de la medida a utilizar
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Se debe indicar la descripción de la medida a utilizar")]
        Otros,
        
        /// <summary>
        /// Onzas
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Onzas")]
        Oz,
        
        /// <summary>
        /// pascal
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("pascal")]
        Pa,
        
        /// <summary>
        /// pascal segundo
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("Pa·s")]
        [System.ComponentModel.DescriptionAttribute("pascal segundo")]
        PaS,
        
        /// <summary>
        /// Quintal
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Quintal")]
        Qq,
        
        /// <summary>
        /// radián
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("radián")]
        Rad,
        
        /// <summary>
        /// radián por segundo
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("rad/s")]
        [System.ComponentModel.DescriptionAttribute("radián por segundo")]
        RadS,
        
        /// <summary>
        /// radián por segundo cuadrado
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("rad/s²")]
        [System.ComponentModel.DescriptionAttribute("radián por segundo cuadrado")]
        RadS_,
        
        /// <summary>
        /// siemens
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("siemens")]
        S,
        
        /// <summary>
        /// Segundo
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("s")]
        [System.ComponentModel.DescriptionAttribute("Segundo")]
        S1,
        
        /// <summary>
        /// Servicios Profesionales
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Servicios Profesionales")]
        Sp,
        
        /// <summary>
        /// Servicios personales
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Servicios personales")]
        Spe,
        
        /// <summary>
        /// estereorradián
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("estereorradián")]
        Sr,
        
        /// <summary>
        /// Servicios técnicos
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Servicios técnicos")]
        St,
        
        /// <summary>
        /// sievert
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("sievert")]
        Sv,
        
        /// <summary>
        /// tonelada
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("t")]
        [System.ComponentModel.DescriptionAttribute("tonelada")]
        T,
        
        /// <summary>
        /// tesla
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("T")]
        [System.ComponentModel.DescriptionAttribute("tesla")]
        T1,
        
        /// <summary>
        /// unidad de masa atómica unificada
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("unidad de masa atómica unificada")]
        U,
        
        /// <summary>
        /// unidad astronómica
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("unidad astronómica")]
        Ua,
        
        /// <summary>
        /// Unidad
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Unidad")]
        Unid,
        
        /// <summary>
        /// volt
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("volt")]
        V,
        
        /// <summary>
        /// volt por metro
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("V/m")]
        [System.ComponentModel.DescriptionAttribute("volt por metro")]
        VM,
        
        /// <summary>
        /// Watt
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Watt")]
        W,
        
        /// <summary>
        /// watt por metro kevin
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("W/(m·K)")]
        [System.ComponentModel.DescriptionAttribute("watt por metro kevin")]
        WMK,
        
        /// <summary>
        /// watt por metro cuadrado estereorradián
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("W/(m²·sr)")]
        [System.ComponentModel.DescriptionAttribute("watt por metro cuadrado estereorradián")]
        WM_Sr,
        
        /// <summary>
        /// watt por metro cuadrado
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("W/m²")]
        [System.ComponentModel.DescriptionAttribute("watt por metro cuadrado")]
        WM_,
        
        /// <summary>
        /// watt por estereorradián
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("W/sr")]
        [System.ComponentModel.DescriptionAttribute("watt por estereorradián")]
        WSr,
        
        /// <summary>
        /// weber
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("weber")]
        Wb,
        
        /// <summary>
        /// ohm
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("ohm")]
        Ω,
    }
}
