namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete;

using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ComponentModel;





[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")]
[System.ComponentModel.DescriptionAttribute("Unidades de Medida basadas en el estándar RTC 443:2010")]
public enum UnidadMedidaType {
    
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
