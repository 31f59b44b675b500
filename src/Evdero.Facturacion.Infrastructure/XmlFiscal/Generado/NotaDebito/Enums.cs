namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaDebito {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica")]
    public enum CodigoReferenciaType {
        
        [System.ComponentModel.DescriptionAttribute("Anula documento de referencia")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.ComponentModel.DescriptionAttribute("Corrige texto de ocumento de referencia")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        [System.ComponentModel.DescriptionAttribute("Referencia a otro documento")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,
        
        [System.ComponentModel.DescriptionAttribute("Sustituye comprobante provisional por contigencia")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,
        
        [System.ComponentModel.DescriptionAttribute("Devolución de mercancía")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,
        
        [System.ComponentModel.DescriptionAttribute("Sustituye comprobante electrónico")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,
        
        [System.ComponentModel.DescriptionAttribute("Factura Endosada")]
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,
        
        [System.ComponentModel.DescriptionAttribute("Nota de crédito financiera")]
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09,
        
        [System.ComponentModel.DescriptionAttribute("Nota de débito financiera")]
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        
        [System.ComponentModel.DescriptionAttribute("Proveedor No Domiciliado")]
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        
        [System.ComponentModel.DescriptionAttribute("Crédito por exoneración posterior a la facturación")]
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        
        [System.ComponentModel.DescriptionAttribute("Anula documento de referencia por error material")]
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        Item13,
        
        [System.ComponentModel.DescriptionAttribute("Corrige monto por error material")]
        [System.Xml.Serialization.XmlEnumAttribute("14")]
        Item14,
        
        [System.ComponentModel.DescriptionAttribute("Sustituye comprobante electrónico por error material")]
        [System.Xml.Serialization.XmlEnumAttribute("15")]
        Item15,
        
        [System.ComponentModel.DescriptionAttribute("Sustituye comprobante electrónico rechazado")]
        [System.Xml.Serialization.XmlEnumAttribute("16")]
        Item16,
        
        [System.ComponentModel.DescriptionAttribute("Otros")]
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Cuando se trata del IVA las tarifas y códigos a utilizar son las siguientes")]
    [System.Xml.Serialization.XmlTypeAttribute("CodigoTarifaIVAType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
        "")]
    public enum CodigoTarifaIvaType {
        
        [System.ComponentModel.DescriptionAttribute("Tarifa 0% (Artículo 32, num 1, RLIVA)")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.ComponentModel.DescriptionAttribute("Tarifa reducida 1%")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        [System.ComponentModel.DescriptionAttribute("Tarifa reducida 2%")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,
        
        [System.ComponentModel.DescriptionAttribute("Tarifa reducida 4%")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,
        
        [System.ComponentModel.DescriptionAttribute("Transitorio 0%")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,
        
        [System.ComponentModel.DescriptionAttribute("Transitorio 4%")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,
        
        [System.ComponentModel.DescriptionAttribute("Tarifa transitoria 8%")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,
        
        [System.ComponentModel.DescriptionAttribute("Tarifa general 13%")]
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,
        
        [System.ComponentModel.DescriptionAttribute("Tarifa reducida 0.5%")]
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09,
        
        [System.ComponentModel.DescriptionAttribute("Tarifa Exenta")]
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        
        [System.ComponentModel.DescriptionAttribute("Tarifa 0% sin derecho a crédito")]
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("CodigoTypeTipo", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
        "", AnonymousType=true)]
    public enum CodigoTypeTipo {
        
        [System.ComponentModel.DescriptionAttribute("Código del producto del vendedor")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.ComponentModel.DescriptionAttribute("Código del producto del comprador")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        [System.ComponentModel.DescriptionAttribute("código del producto asignado por la industria")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,
        
        [System.ComponentModel.DescriptionAttribute("código de uso interno")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,
        
        [System.ComponentModel.DescriptionAttribute("Otros")]
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ExoneracionTypeNombreInstitucion", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
        "", AnonymousType=true)]
    public enum ExoneracionTypeNombreInstitucion {
        
        [System.ComponentModel.DescriptionAttribute("Ministerio de Hacienda")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.ComponentModel.DescriptionAttribute("Ministerio de Relaciones Exteriores y Culto")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        [System.ComponentModel.DescriptionAttribute("Ministerio de Agricultura y Ganadería")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,
        
        [System.ComponentModel.DescriptionAttribute("Ministerio de Economía, Industria y Comercio")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,
        
        [System.ComponentModel.DescriptionAttribute("Cruz Roja Costarricense")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,
        
        [System.ComponentModel.DescriptionAttribute("Benemérito Cuerpo de Bomberos de Costa Rica")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,
        
        [System.ComponentModel.DescriptionAttribute("Asociación Obras del Espíritu Santo")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,
        
        [System.ComponentModel.DescriptionAttribute("Federación Cruzada Nacional de protección al Anciano (Fecrunapa)")]
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,
        
        [System.ComponentModel.DescriptionAttribute("Escuela de Agricultura de la Región Húmeda (EARTH)")]
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09,
        
        [System.ComponentModel.DescriptionAttribute("Instituto Centroamericano de Administración de Empresas (INCAE)")]
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        
        [System.ComponentModel.DescriptionAttribute("Junta de Protección Social (JPS)")]
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        
        [System.ComponentModel.DescriptionAttribute("Autoridad Reguladora de los Servicios Públicos (Aresep)")]
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        
        [System.ComponentModel.DescriptionAttribute("Otros")]
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("IdentificacionTypeTipo", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
        "", AnonymousType=true)]
    public enum IdentificacionTypeTipo {
        
        [System.ComponentModel.DescriptionAttribute("Cedula Fisica")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.ComponentModel.DescriptionAttribute("Cedula Juridica")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        [System.ComponentModel.DescriptionAttribute("DIMEX")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,
        
        [System.ComponentModel.DescriptionAttribute("NITE")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,
        
        [System.ComponentModel.DescriptionAttribute("Extranjero no domiciliado")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,
        
        [System.ComponentModel.DescriptionAttribute("No Contribuyente")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaCondicionVenta", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
        "", AnonymousType=true)]
    public enum NotaDebitoElectronicaCondicionVenta {
        
        [System.ComponentModel.DescriptionAttribute("Contado")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.ComponentModel.DescriptionAttribute("Crédito")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        [System.ComponentModel.DescriptionAttribute("Consignación")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,
        
        [System.ComponentModel.DescriptionAttribute("Apartado")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,
        
        [System.ComponentModel.DescriptionAttribute("Arrendamiento con opción de compra")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,
        
        [System.ComponentModel.DescriptionAttribute("Arrendamiento en función financiera")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,
        
        [System.ComponentModel.DescriptionAttribute("Cobro a favor de un tercero")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,
        
        [System.ComponentModel.DescriptionAttribute("Servicios prestados al Estado a crédito")]
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,
        
        [System.ComponentModel.DescriptionAttribute("Pago del servicios prestado al Estado")]
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09,
        
        [System.ComponentModel.DescriptionAttribute("Venta a crédito en IVA hasta 90 días (Artículo 27, LIVA)")]
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        
        [System.ComponentModel.DescriptionAttribute("Pago de venta a crédito en IVA hasta 90 días (Artículo 27, LIVA)")]
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        
        [System.ComponentModel.DescriptionAttribute("Venta Mercancía No Nacionalizada")]
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        
        [System.ComponentModel.DescriptionAttribute("Venta Bienes Usados No Contribuyente")]
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        Item13,
        
        [System.ComponentModel.DescriptionAttribute("Arrendamiento Operativo")]
        [System.Xml.Serialization.XmlEnumAttribute("14")]
        Item14,
        
        [System.ComponentModel.DescriptionAttribute("Arrendamiento Financiero")]
        [System.Xml.Serialization.XmlEnumAttribute("15")]
        Item15,
        
        [System.ComponentModel.DescriptionAttribute("Otros")]
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtidoTipoSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
        "", AnonymousType=true)]
    public enum NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtidoTipoSurtido {
        
        [System.ComponentModel.DescriptionAttribute("Código del producto del vendedor")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.ComponentModel.DescriptionAttribute("Código del producto del comprador")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        [System.ComponentModel.DescriptionAttribute("código del producto asignado por la industria")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,
        
        [System.ComponentModel.DescriptionAttribute("código de uso interno")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,
        
        [System.ComponentModel.DescriptionAttribute("Otros")]
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoIvaCobradoFabricaSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
        "", AnonymousType=true)]
    public enum NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoIvaCobradoFabricaSurtido {
        
        [System.ComponentModel.DescriptionAttribute("Venta de bienes con IVA según el sistema especial de determinación de IVA a nivel" +
            " de fábrica (Se utiliza cuando se está cobrando el IVA a nivel de fábrica")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.ComponentModel.DescriptionAttribute("Ventas exentas según el sistema especial de determinación de IVA a nivel de fábrica" +
            ", mayorista y aduanas (se utiliza cuando el producto se encuentra exento ya que " +
            "el bien soporto el cobro de impuestos a nivel de fábrica).")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoUnidadMedidaSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
        "", AnonymousType=true)]
    public enum NotaDebitoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoUnidadMedidaSurtido {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaDetalleServicioLineaDetalleIvaCobradoFabrica", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
        "", AnonymousType=true)]
    public enum NotaDebitoElectronicaDetalleServicioLineaDetalleIvaCobradoFabrica {
        
        [System.ComponentModel.DescriptionAttribute("Venta de bienes con IVA según el sistema especial de determinación de IVA a nivel" +
            " de fábrica (Se utiliza cuando se está cobrando el IVA a nivel de fábrica")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.ComponentModel.DescriptionAttribute("Ventas exentas según el sistema especial de determinación de IVA a nivel de fábrica" +
            ", mayorista y aduanas (se utiliza cuando el producto se encuentra exento ya que " +
            "el bien soporto el cobro de impuestos a nivel de fábrica).")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NotaDebitoElectronicaDetalleServicioLineaDetalleTipoTransaccion", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaDebitoElectronica" +
        "", AnonymousType=true)]
    public enum NotaDebitoElectronicaDetalleServicioLineaDetalleTipoTransaccion {
        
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
}
