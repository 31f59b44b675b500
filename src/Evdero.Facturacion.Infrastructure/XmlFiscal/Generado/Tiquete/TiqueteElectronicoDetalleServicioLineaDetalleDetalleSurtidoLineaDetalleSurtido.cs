namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico", AnonymousType=true)]
    public class TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido> _codigoComercialSurtido;

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Código de Producto /Servicio componente de Surtido")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(13)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(13)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoCABYSSurtido")]
        public string CodigoCabysSurtido { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CodigoComercialSurtido")]
        public Collection<TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido> CodigoComercialSurtido
        {
            get
            {
                return this._codigoComercialSurtido;
            }
            private set
            {
                this._codigoComercialSurtido = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoComercialSurtidoSpecified
        {
            get
            {
                return (this.CodigoComercialSurtido.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido> _descuentoSurtido;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido> _impuestoSurtido;
        
        public TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtido()
        {
            this._codigoComercialSurtido = new System.Collections.ObjectModel.Collection<TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido>();
            this._descuentoSurtido = new System.Collections.ObjectModel.Collection<TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido>();
            this._impuestoSurtido = new System.Collections.ObjectModel.Collection<TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido>();
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Es un número decimal compuesto por 13 enteros y 3 decimales.")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("CantidadSurtido")]
        public decimal CantidadSurtido { get; set; }

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("UnidadMedidaSurtido")]
        public TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoUnidadMedidaSurtido UnidadMedidaSurtido { get; set; }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Nodo utilizado para indicar una unidad de medida que nace del propio giro comercial" +
            " del establecimiento, no es una cantidad estandarizada de una determinada magnit" +
            "ud física, definida y adoptada por convención o por ley ejemplo: \"1 Tarima\"")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
        [System.Xml.Serialization.XmlElementAttribute("UnidadMedidaComercialSurtido")]
        public string UnidadMedidaComercialSurtido { get; set; }

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(200)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
        [System.Xml.Serialization.XmlElementAttribute("DetalleSurtido")]
        public string DetalleSurtido { get; set; }

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("PrecioUnitarioSurtido")]
        public decimal PrecioUnitarioSurtido { get; set; }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Se obtiene de la multiplicación del campo \"Cantidad componente de surtido" +
            "\" por el campo \"Precio unitario componente de surtido\".")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("MontoTotalSurtido")]
        public decimal MontoTotalSurtido { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Se puede incluir un máximo de 5 repeticiones de descuentos, cada descuento" +
            " adicional se calcula sobre la base menos el descuento anterior.")]
        [System.Xml.Serialization.XmlElementAttribute("DescuentoSurtido")]
        public Collection<TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido> DescuentoSurtido
        {
            get
            {
                return this._descuentoSurtido;
            }
            private set
            {
                this._descuentoSurtido = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DescuentoSurtidoSpecified
        {
            get
            {
                return (this.DescuentoSurtido.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Se obtiene de la resta del campo \"Monto total componente surtido\" menos" +
            " \"Monto de descuentos concedidos al componente de surtido\"")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("SubTotalSurtido")]
        public decimal SubTotalSurtido { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("En este campo se indicará si el Impuesto al Valor Agregado fue cobrado a nive" +
            "l de fábrica, por lo que deberá ser utilizado únicamente por los obligados tribu" +
            "tarios a realizar el pago de esta forma. Se convierte en obligatorio cuando el I" +
            "VA se cobra o se cobró a nivel de fábrica. Al hacer uso del presente campo el p" +
            "roducto se entenderá exento para el código 02, por lo cual no deberá llenar el s" +
            "ubnodo de impuestos para el cálculo del IVA. ▪Para el código 01 el emisor pued" +
            "e separar los impuestos que está cobrando en la fábrica.")]
        [System.Xml.Serialization.XmlElementAttribute("IVACobradoFabricaSurtido")]
        public TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoIvaCobradoFabricaSurtido IvaCobradoFabricaSurtido { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IvaCobradoFabricaSurtidoSpecified { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando el producto este gravado " +
            "con algún impuesto. Se obtiene de la suma entre el campo \"Subtotal componente " +
            "del surtido\", más el impuesto selectivo de consumo (02), el Impuesto específico" +
            " de Bebidas Alcohólicas (04) y el Impuesto Específico sobre las bebidas envasada" +
            "s sin contenido alcohólico y jabones de tocador (05), cuando corresponda. Este " +
            "campo se podrá editar cuando se seleccione en el campo \"IVA cobrado a nivel de f" +
            "ábrica\" el Código 01 o en el campo de \"Código del impuesto\" el código 07. Valid" +
            "ación: En caso de utilizarse el código 01, en el campo de IVA cobrado a nivel de" +
            " fábrica, se verificará que este campo se encuentre en el comprobante, caso cont" +
            "rario se rechazará. Además, se deberá incluir un valor mayor a \"cero\".")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("BaseImponibleSurtido")]
        public decimal BaseImponibleSurtido { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("ImpuestoSurtido")]
        public Collection<TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido> ImpuestoSurtido
        {
            get
            {
                return this._impuestoSurtido;
            }
            private set
            {
                this._impuestoSurtido = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico", AnonymousType=true)]
    public class TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtido
    {
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("TipoSurtido")]
        public TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoCodigoComercialSurtidoTipoSurtido TipoSurtido { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoSurtido")]
        public string CodigoSurtido { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico", AnonymousType=true)]
    public class TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoDescuentoSurtido
    {
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Validación: Se deberá incluir un valor igual o menor al del \"Monto total com" +
            "ponente surtido\"")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("MontoDescuentoSurtido")]
        public decimal MontoDescuentoSurtido { get; set; }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando se incluya información en e" +
            "l campo \"Monto de descuentos concedidos al componente de surtido")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoDescuentoSurtido")]
        public CodigoDescuentoType CodigoDescuentoSurtido { get; set; }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando se utilice el código 99 de l" +
            "a Nota 20 Validación: En caso de utilizarse el código 99, se verificará que este" +
            " campo se encuentre en el comprobante, caso contrario se rechazará. Además, debe" +
            "rá contener mínimo 3 caracteres y un máximo de 80")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
        [System.Xml.Serialization.XmlElementAttribute("DescuentoSurtidoOtros")]
        public string DescuentoSurtidoOtros { get; set; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico", AnonymousType=true)]
    public class TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtido
    {
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Ver nota 8. Es un campo fijo de dos posiciones. Al utilizar el código de Natu" +
            "raleza del Descuento 01 correspondiente a \"Regalías\" o 03 de \"Bonificaciones\" y" +
            " el código de impuesto 01, se debe utilizar para el cálculo del impuesto el camp" +
            "o denominado \"Monto total componente de surtido\" y la \"Tarifa del Impuesto al Va" +
            "lor Agregado para componente de surtido\" Validación: Se verificará el cumplimien" +
            "to de la nota 8")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoImpuestoSurtido")]
        public CodigoImpuestoType CodigoImpuestoSurtido { get; set; }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de \"Otros\" de la nota 8. S" +
            "e debe describir puntualmente el impuesto utilizado. Validación: Deberá conten" +
            "er mínimo 5 caracteres y un máximo de 100")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoImpuestoOTROSurtido")]
        public string CodigoImpuestoOtroSurtido { get; set; }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Se convierte en obligatorio cuando se usa el código 01 de impuestos de surtid" +
            "o Validación: Se verificará el cumplimiento de nota 8.1. cuando se utilice el cód" +
            "igo 01 de campo código del impuesto.")]
        [System.Xml.Serialization.XmlElementAttribute("CodigoTarifaIVASurtido")]
        public CodigoTarifaIvaType CodigoTarifaIvaSurtido { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoTarifaIvaSurtidoSpecified { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando el componente este gravado con" +
            " alguna tarifa de impuesto, según corresponda. Debe de expresarse el porcentaje " +
            "como número entero (Ejemplo: la tarifa del 13% se debe de reflejar como 13, la " +
            "tarifa del 1% como 1, o bien la tarifa del 0.5% como 0.5)")]
        [System.Xml.Serialization.XmlElementAttribute("TarifaSurtido")]
        public decimal TarifaSurtido { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TarifaSurtidoSpecified { get; set; }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Datos para Impuestos Específicos para componente de surtido")]
        [System.Xml.Serialization.XmlElementAttribute("DatosImpuestoEspecificoSurtido")]
        public TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtidoDatosImpuestoEspecificoSurtido DatosImpuestoEspecificoSurtido { get; set; }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando el componente este gravado c" +
            "on algún impuesto. Es un número decimal compuesto por 13 enteros y 5 decimales")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("MontoImpuestoSurtido")]
        public decimal MontoImpuestoSurtido { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtidoDatosImpuestoEspecificoSurtido", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico", AnonymousType=true)]
    public class TiqueteElectronicoDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoImpuestoSurtidoDatosImpuestoEspecificoSurtido
    {
        
        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Cantidad de la unidad de medida a utilizar para componente de surtido. Este c" +
            "ampo es de condición obligatoria, cuando se utilicen los códigos de impuesto 04," +
            " 05 y 06 de la nota 8")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("CantidadUnidadMedidaSurtido")]
        public decimal CantidadUnidadMedidaSurtido { get; set; }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Porcentaje en componente de surtido. Este campo es de condición obligatoria," +
            " cuando se utilice el código de impuesto 04 de la nota 8. Debe de expresarse el " +
            "porcentaje como número entero (Ejemplo: la tarifa del 13% se debe de reflejar co" +
            "mo 13, la tarifa del 1% como 1, o bien la tarifa del 0.5% como 0.5)")]
        [System.Xml.Serialization.XmlElementAttribute("PorcentajeSurtido")]
        public decimal PorcentajeSurtido { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PorcentajeSurtidoSpecified { get; set; }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando se utilice el código de impues" +
            "to 04 de la nota 8 Este campo se obtiene de multiplicar la \"Cantidad de la unida" +
            "d de medida a utilizar\" por el \"Porcentaje\"")]
        [System.Xml.Serialization.XmlElementAttribute("ProporcionSurtido")]
        public decimal ProporcionSurtido { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProporcionSurtidoSpecified { get; set; }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Volumen por Unidad de Consumo componente de surtido. Este campo es de condició" +
            "n obligatoria, cuando se utilice el código de impuesto 05 de la nota 8")]
        [System.Xml.Serialization.XmlElementAttribute("VolumenUnidadConsumoSurtido")]
        public decimal VolumenUnidadConsumoSurtido { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VolumenUnidadConsumoSurtidoSpecified { get; set; }

        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Este campo es de condición obligatoria, cuando se utilicen los códigos de impu" +
            "esto 04, 05 y 06 de la nota 8")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("ImpuestoUnidadSurtido")]
        public decimal ImpuestoUnidadSurtido { get; set; }
    }
}
