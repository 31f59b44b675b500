using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaDebito;

[GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
[Serializable()]
[DesignerCategory("code")]
[XmlType("EmisorType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
[DebuggerStepThrough()]
public class EmisorType {
    
    [XmlIgnore()]
    private System.Collections.ObjectModel.Collection<string> _correoElectronico;
    
    /// <remarks/>
    [Description("Nombre o razon social")]
    [MinLength(5)]
    [MaxLength(100)]
    [Required(AllowEmptyStrings=false)]
    [XmlElement("Nombre")]
    public string Nombre {
        get;
        set;
    }

    /// <remarks/>
    [Required(AllowEmptyStrings=true)]
    [XmlElement("Identificacion")]
    public IdentificacionType Identificacion {
        get;
        set;
    }

    /// <remarks/>
    [Description("Campo condicional. Se convierte en carácter obligatorio cuando se estén facturando códigosCAByS de bebidas alcohólicas según la Ley 8707. Contiene los datos del número de registro de bebidas alcohólicas, suministrado por la Dirección General de Aduanas")]
    [MaxLength(12)]
    [XmlElement("Registrofiscal8707")]
    public string Registrofiscal8707 {
        get;
        set;
    }

    /// <remarks/>
    [Description("En caso de que se cuente con nombre comercial debe indicarse")]
    [MinLength(3)]
    [MaxLength(80)]
    [XmlElement("NombreComercial")]
    public string NombreComercial {
        get;
        set;
    }

    /// <remarks/>
    [XmlElement("Ubicacion")]
    public UbicacionType Ubicacion {
        get;
        set;
    }

    /// <remarks/>
    [XmlElement("Telefono")]
    public TelefonoType Telefono {
        get;
        set;
    }

    /// <remarks/>
    [Description(@"Debe cumplir con la siguiente estructura: \s*\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*\s*")]
    [XmlElement("CorreoElectronico")]
    public System.Collections.ObjectModel.Collection<string> CorreoElectronico {
        get {
            return this._correoElectronico;
        }
        private set {
            this._correoElectronico = value;
        }
    }
    
    /// <remarks/>
    [XmlIgnore()]
    public bool CorreoElectronicoSpecified {
        get {
            return (this.CorreoElectronico.Count != 0);
        }
    }
    
    public EmisorType() {
        this._correoElectronico = new System.Collections.ObjectModel.Collection<string>();
    }
}

[GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
[Serializable()]
[DesignerCategory("code")]
[XmlType("IdentificacionType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
[DebuggerStepThrough()]
public class IdentificacionType {
    
    /// <remarks/>
    [Description("Tipo de identificación: 01 Cédula Física, 02 Cédula Jurídica, 03 DIMEX, 04 NITE, 05 Extranjero no domiciliado")]
    [Required(AllowEmptyStrings=true)]
    [XmlElement("Tipo")]
    public IdentificacionTypeTipo Tipo {
        get;
        set;
    }

    /// <remarks/>
    [Description("Número de identificación, el contribuyente debe estar inscrito ante la Administración Tributaria")]
    [MaxLength(20)]
    [Required(AllowEmptyStrings=true)]
    [XmlElement("Numero")]
    public string Numero {
        get;
        set;
    }
}

[GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
[Serializable()]
[DesignerCategory("code")]
[XmlType("UbicacionType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
[DebuggerStepThrough()]
public class UbicacionType {
    
    /// <remarks/>
    [RegularExpression("\\d")]
    [Required(AllowEmptyStrings=true)]
    [XmlElement("Provincia")]
    public byte Provincia {
        get;
        set;
    }

    /// <remarks/>
    [RegularExpression("\\d\\d")]
    [Required(AllowEmptyStrings=true)]
    [XmlElement("Canton")]
    public byte Canton {
        get;
        set;
    }

    /// <remarks/>
    [RegularExpression("\\d\\d")]
    [Required(AllowEmptyStrings=true)]
    [XmlElement("Distrito")]
    public byte Distrito {
        get;
        set;
    }

    /// <remarks/>
    [MinLength(5)]
    [MaxLength(50)]
    [XmlElement("Barrio")]
    public string Barrio {
        get;
        set;
    }

    /// <remarks/>
    [MinLength(5)]
    [MaxLength(250)]
    [Required(AllowEmptyStrings=false)]
    [XmlElement("OtrasSenas")]
    public string OtrasSenas {
        get;
        set;
    }
}

[GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
[Serializable()]
[DesignerCategory("code")]
[XmlType("TelefonoType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
[DebuggerStepThrough()]
public class TelefonoType {
    
    /// <remarks/>
    [Description("Código del país")]
    [Required(AllowEmptyStrings=true)]
    [XmlElement("CodigoPais")]
    public short CodigoPais {
        get;
        set;
    }

    /// <remarks/>
    [Description("Número de teléfono")]
    [Range(typeof(decimal), "100", "99999999999999999999")]
    [Required(AllowEmptyStrings=true)]
    [XmlElement("NumTelefono")]
    public decimal NumTelefono {
        get;
        set;
    }
}
