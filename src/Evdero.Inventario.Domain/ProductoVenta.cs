using System.Text.RegularExpressions;
using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Domain;

/// <summary>
/// Clasificación fiscal del IVA de un producto, dentro del catálogo de códigos de tarifa de
/// Hacienda. Cada código lleva una tasa canónica fija: el código es lo que viaja al XML; la tasa
/// solo existe para calcular montos. 10 y 11 son los códigos de exento y no sujeto.
/// </summary>
public enum CodigoTarifaIva
{
    /// <summary>0,50%.</summary>
    TarifaReducida05 = 9,
    /// <summary>1%.</summary>
    TarifaReducida1 = 2,
    /// <summary>2%.</summary>
    TarifaReducida2 = 3,
    /// <summary>4%.</summary>
    TarifaReducida4 = 4,
    /// <summary>Tarifa general.</summary>
    TarifaGeneral = 8,
    /// <summary>Bien o servicio exento de IVA.</summary>
    Exento = 10,
    /// <summary>Operación no sujeta al impuesto.</summary>
    NoSujeto = 11,
}

/// <summary>
/// Impuesto adicional recaudado por Hacienda sobre algunos productos, distinto de la tarifa de
/// IVA. Cada uno se informa por separado por línea en el XML.
/// </summary>
public enum CodigoImpuestoAdicional
{
    SelectivoConsumo = 2,
    UnicoCombustibles = 3,
    EspecificoBebidasAlcoholicas = 4,
    EspecificoBebidasEnvasadasYJabones = 5,
    ProductosTabaco = 6,
    EspecificoCemento = 12,
    Otros = 99,
}

/// <summary>Forma de calcular un impuesto adicional.</summary>
public enum TipoCalculoImpuestoAdicional
{
    /// <summary>
    /// Porcentual is 0, so it is the default value of this enum.
    /// </summary>
    Porcentual = 0,
    MontoFijoPorUnidad = 1,
}

/// <summary>Etiqueta fiscal del IVA de un producto.</summary>
public enum TipoImpuesto
{
    /// <summary>
    /// There is no member with value 0, so default(TipoImpuesto) is not a named value. The
    /// constructor always receives one derived from CodigoTarifaIva.
    /// </summary>
    Gravado = 1,
    Exento = 2,
    NoSujeto = 3,
}

/// <summary>Cómo se factura un producto al cliente.</summary>
public enum UnidadVenta
{
    /// <summary>
    /// There is no member with value 0, so default(UnidadVenta) is not a named value.
    /// </summary>
    Unidad = 1,
    Porcion = 2,
    Peso = 3,
}

/// <summary>
/// Agregado raíz de catálogo: un artículo que se vende. Combina datos comerciales (precio, costos,
/// margen, imagen) con la clasificación fiscal que el comprobante electrónico de Hacienda necesita
/// en la línea de detalle.
/// </summary>
public sealed partial class ProductoVenta : EntidadBase, IAuditable
{
    public Ulid TenantId { get; private set; }

    public string Codigo { get; private set; }
    public string Nombre { get; private set; }
    public Ulid? CategoriaId { get; private set; }

    /// <summary>CABYS de 13 dígitos (mercancías arrancan con 0–4, servicios con 5–9). Se valida en construcción.</summary>
    public string CodigoCabys { get; private set; }

    /// <summary>
    /// Código de tarifa de IVA que viaja al XML (<c>CodigoTarifaIVA</c>). La tasa correspondiente
    /// la dicta el código (ver <see cref="CodigoTarifaIvaExtensiones.TasaCanonica"/>), y
    /// <see cref="TipoImpuesto"/> es la etiqueta derivada del mismo código.
    /// </summary>
    public CodigoTarifaIva CodigoTarifaIva { get; private set; }

    /// <summary>Etiqueta derivada del código: Exento o NoSujeto para esos códigos, Gravado para el resto.</summary>
    public TipoImpuesto TipoImpuesto { get; private set; }

    /// <summary>Tasa de IVA, validada contra la que dicta <see cref="CodigoTarifaIva"/>.</summary>
    public decimal TasaIva { get; private set; }

    /// <summary>Unidad de medida fiscal de Hacienda (<c>Unid</c>, <c>Kg</c>, <c>L</c>…). No es lo que el cliente pide; eso es <see cref="UnidadVenta"/>.</summary>
    public string UnidadMedidaFiscal { get; private set; }

    /// <summary>
    /// Nivel del CABYS del producto (mercancía o servicio), derivado del propio código. Es lo que
    /// fuerza el catálogo de unidades fiscales: un CABYS de servicio no admite una unidad de
    /// mercancía como <c>Kg</c>.
    /// </summary>
    public TipoBienServicio TipoBienServicio => UnidadesMedidaFiscal.TipoBienServicioDe(CodigoCabys);

    /// <summary>Precio de venta antes de impuestos.</summary>
    public Dinero PrecioBase { get; private set; }

    /// <summary>Aplica el recargo de servicio del 10%.</summary>
    public bool AplicaServicio10 { get; private set; }

    /// <summary>Cómo se factura al cliente. Independiente de <see cref="UnidadMedidaFiscal"/>.</summary>
    public UnidadVenta UnidadVenta { get; private set; }

    public Ulid? SubcategoriaId { get; private set; }
    public decimal CostoDirecto { get; private set; }
    public decimal CostoIndirecto { get; private set; }
    public decimal MargenGanancia { get; private set; }
    public string? ImagenPath { get; private set; }
    public bool Activo { get; private set; }
    public bool EsCombo { get; private set; }

    /// <summary>
    /// Marca elegida por el tenant para que el menú muestre de entrada las opciones de este
    /// producto.
    /// </summary>
    public bool EsEntradaPorDefecto { get; private set; }

    /// <summary>
    /// Si la línea se envía a cocina/barra. En false el item no genera ticket de preparación.
    /// </summary>
    public bool AplicaEnvioACocina { get; private set; }

    /// <summary>
    /// Tiempo de preparación o servicio esperado para una unidad. Nulo si no se cargó.
    /// </summary>
    public TimeSpan? TiempoPreparacion { get; private set; }

    public DateTimeOffset CreadoEn { get; set; }
    public DateTimeOffset ActualizadoEn { get; set; }

    // Un combo agrega otros productos; la referencia va por Id y no por navigation.
    private readonly List<ComponenteCombo> _componentesCombo = [];
    /// <summary>
    /// The wrapper keeps callers from adding directly. Additions go through AgregarComponenteCombo,
    /// which enforces the combo rules.
    /// </summary>
    public IReadOnlyCollection<ComponenteCombo> ComponentesCombo => _componentesCombo.AsReadOnly();

    // Un producto puede llevar más de un impuesto adicional, como mucho uno por código.
    private readonly List<ImpuestoAdicionalProducto> _impuestosAdicionales = [];
    /// <summary>
    /// Read-only view; additions go through AgregarImpuestoAdicional, which keeps at most one entry
    /// per code.
    /// </summary>
    public IReadOnlyCollection<ImpuestoAdicionalProducto> ImpuestosAdicionales => _impuestosAdicionales.AsReadOnly();

    private ProductoVenta(
        Ulid tenantId, string codigo, string nombre, Ulid? categoriaId,
        string codigoCabys, CodigoTarifaIva codigoTarifaIva, TipoImpuesto tipoImpuesto, decimal tasaIva, string unidadMedidaFiscal,
        Dinero precioBase, bool aplicaServicio10, UnidadVenta unidadVenta,
        string imagenPath, bool esCombo, Ulid? subcategoriaId,
        decimal costoDirecto, decimal costoIndirecto, decimal margenGanancia,
        bool esEntradaPorDefecto, bool aplicaEnvioACocina, TimeSpan? tiempoPreparacion)
    {
        TenantId = tenantId;
        Codigo = codigo;
        Nombre = nombre;
        CategoriaId = categoriaId;
        CodigoCabys = codigoCabys;
        CodigoTarifaIva = codigoTarifaIva;
        TipoImpuesto = tipoImpuesto;
        TasaIva = tasaIva;
        UnidadMedidaFiscal = unidadMedidaFiscal;
        PrecioBase = precioBase;
        AplicaServicio10 = aplicaServicio10;
        UnidadVenta = unidadVenta;
        ImagenPath = imagenPath;
        EsCombo = esCombo;
        SubcategoriaId = subcategoriaId;
        CostoDirecto = costoDirecto;
        CostoIndirecto = costoIndirecto;
        MargenGanancia = margenGanancia;
        EsEntradaPorDefecto = esEntradaPorDefecto;
        AplicaEnvioACocina = aplicaEnvioACocina;
        TiempoPreparacion = tiempoPreparacion;
        // Every new product starts active. Inactivar and Reactivar toggle this flag.
        Activo = true;
    }

    // Constructor vacío requerido por EF Core para rehidratar la entidad.
    private ProductoVenta()
    {
        // Placeholders only; EF Core sets these when loading.
        Codigo = null!;
        Nombre = null!;
        CodigoCabys = null!;
        UnidadMedidaFiscal = null!;
    }

    public static Result<ProductoVenta> Crear(
        Ulid tenantId, string codigo, string nombre, Ulid? categoriaId,
        string codigoCabys, CodigoTarifaIva codigoTarifaIva, decimal tasaIva, string unidadMedidaFiscal,
        Dinero precioBase, bool aplicaServicio10, UnidadVenta unidadVenta,
        string imagenPath = null, bool esCombo = false, Ulid? subcategoriaId = null,
        decimal costoDirecto = 0, decimal costoIndirecto = 0, decimal margenGanancia = 0,
        bool esEntradaPorDefecto = false, bool aplicaEnvioACocina = true, TimeSpan? tiempoPreparacion = null)
    {
        // Basic checks run before the fiscal ones. When both fail, only the basic error is
        // reported.
        var errorBasico = ValidarDatosBasicos(codigo, nombre, precioBase, costoDirecto, costoIndirecto, margenGanancia);
        if (errorBasico is not null)
            return Result.Fallido<ProductoVenta>(errorBasico);

        var fiscal = ValidarDatosFiscales(codigoCabys, codigoTarifaIva, tasaIva, unidadMedidaFiscal);
        if (fiscal.EsFallido)
            return Result.Fallido<ProductoVenta>(fiscal.Error);

        // codigoCabys is stored untrimmed because the 13-digit pattern already rejects surrounding
        // spaces. imagenPath is stored as given, null included.
        return Result.Exitoso(new ProductoVenta(
            tenantId, codigo.Trim(), nombre.Trim(), categoriaId,
            codigoCabys, codigoTarifaIva, fiscal.Valor, tasaIva, unidadMedidaFiscal.Trim(),
            precioBase, aplicaServicio10, unidadVenta,
            imagenPath, esCombo, subcategoriaId,
            costoDirecto, costoIndirecto, margenGanancia,
            esEntradaPorDefecto, aplicaEnvioACocina, tiempoPreparacion));
    }

    /// <summary>
    /// Returns the first error found, or null when everything passes. The order is code, name, name
    /// length, price, costs, margin.
    /// </summary>
    private static ErrorDominio ValidarDatosBasicos(
        string codigo, string nombre, Dinero precioBase,
        decimal costoDirecto, decimal costoIndirecto, decimal margenGanancia)
    {
        if (string.IsNullOrWhiteSpace(codigo))
            return new ErrorDominio("INVENTARIO.CODIGO_VACIO", "El código del producto no puede estar vacío.");
        if (string.IsNullOrWhiteSpace(nombre))
            return new ErrorDominio("INVENTARIO.NOMBRE_VACIO", "El nombre del producto no puede estar vacío.");
        // Hacienda exige entre 3 y 200 caracteres en la descripción de la línea de detalle.
        var largoNombre = nombre.Trim().Length;
        // The length is measured after trimming, so "  ab  " fails with 2 characters. That matches
        // the trimmed name that gets stored.
        if (largoNombre < 3 || largoNombre > 200)
            return new ErrorDominio("INVENTARIO.NOMBRE_LONGITUD_INVALIDA",
                "El nombre del producto debe tener entre 3 y 200 caracteres (Hacienda exige ese rango en el detalle de línea).");
        if (precioBase.Monto < 0)
            return new ErrorDominio("INVENTARIO.PRECIO_NEGATIVO", "El precio base no puede ser negativo.");
        if (costoDirecto < 0 || costoIndirecto < 0)
            return new ErrorDominio("INVENTARIO.COSTO_NEGATIVO", "Los costos directo e indirecto no pueden ser negativos.");
        // This margin bound matches CalculadoraPrecioSugerido, where 100 would divide by zero.
        if (margenGanancia < 0 || margenGanancia >= 100)
            return new ErrorDominio("INVENTARIO.MARGEN_INVALIDO", "El margen de ganancia debe ser mayor o igual a 0 y menor a 100.");
        return null;
    }

    /// <summary>Valida CABYS y coherencia tarifa/tasa, derivando el <see cref="TipoImpuesto"/> correspondiente.</summary>
    private static Result<TipoImpuesto> ValidarDatosFiscales(
        string codigoCabys, CodigoTarifaIva codigoTarifaIva, decimal tasaIva, string unidadMedidaFiscal)
    {
        // Whitespace and null are rejected before the pattern is applied.
        if (string.IsNullOrWhiteSpace(codigoCabys) || !FormatoCabys().IsMatch(codigoCabys))
            return Result.Fallido<TipoImpuesto>("INVENTARIO.CABYS_INVALIDO", "El código CABYS debe tener exactamente 13 dígitos.");

        if (string.IsNullOrWhiteSpace(unidadMedidaFiscal))
            return Result.Fallido<TipoImpuesto>("INVENTARIO.UNIDAD_FISCAL_VACIA", "La unidad de medida fiscal no puede estar vacía.");

        // Unidad fiscal del catálogo de Hacienda, con chequeo de coherencia contra el CABYS del producto.
        var unidadTrim = unidadMedidaFiscal.Trim();
        // The check runs on the trimmed code, while the message echoes the input as it was given.
        if (!UnidadesMedidaFiscal.EsValido(unidadTrim))
            return Result.Fallido<TipoImpuesto>("INVENTARIO.UNIDAD_FISCAL_INVALIDA",
                $"'{unidadMedidaFiscal}' no es un código de unidad de medida fiscal reconocido " +
                $"(válidos: {string.Join(", ", UnidadesMedidaFiscal.Catalogo.Select(u => u.Codigo))}).");

        var tipoCabys = UnidadesMedidaFiscal.TipoBienServicioDe(codigoCabys);
        // First throws if no entry matches, so EsValido must accept only codes that exist in
        // Catalogo.
        var unidad = UnidadesMedidaFiscal.Catalogo.First(u => u.Codigo == unidadTrim);
        // A unit with a null Tipo fits either kind of CABYS. Only a typed unit has to match.
        if (unidad.Tipo is { } tipoDeLaUnidad && tipoDeLaUnidad != tipoCabys)
            return Result.Fallido<TipoImpuesto>("INVENTARIO.UNIDAD_FISCAL_INCOHERENTE",
                $"La unidad '{unidadTrim}' ({unidad.Descripcion}) es de tipo {tipoDeLaUnidad}, pero el " +
                $"CABYS '{codigoCabys}' corresponde a {tipoCabys}.");

        // La etiqueta Gravado/Exento/NoSujeto se deriva del código, no se declara aparte.
        var tipoImpuesto = codigoTarifaIva switch
        {
            CodigoTarifaIva.Exento => TipoImpuesto.Exento,
            CodigoTarifaIva.NoSujeto => TipoImpuesto.NoSujeto,
            _ => TipoImpuesto.Gravado,
        };

        // Exento y NoSujeto no llevan tasa.
        if (tipoImpuesto != TipoImpuesto.Gravado && tasaIva != 0)
            return Result.Fallido<TipoImpuesto>("INVENTARIO.TASA_INCOHERENTE",
                $"Un producto {tipoImpuesto} (código {codigoTarifaIva.ACodigoFiscal()}) debe tener tasa 0.");

        // Un Gravado lleva la tasa que dicta su código.
        if (tipoImpuesto == TipoImpuesto.Gravado
            && codigoTarifaIva.TasaCanonica() is { } tasaCanonica
            && tasaIva != tasaCanonica)
            return Result.Fallido<TipoImpuesto>("INVENTARIO.TASA_INCOHERENTE",
                $"El código {codigoTarifaIva.ACodigoFiscal()} ({codigoTarifaIva}) exige una tasa de " +
                $"exactamente {tasaCanonica}%, no {tasaIva}%.");

        // Decimal equality ignores scale, so 4.00 passes for TarifaReducida4. A Gravado code whose
        // TasaCanonica is null accepts any rate.
        return Result.Exitoso(tipoImpuesto);
    }

    /// <summary>
    /// Reemplaza los datos editables del producto, incluyendo los fiscales que viajan al XML.
    /// La etiqueta <see cref="TipoImpuesto"/> no se recibe: la dicta
    /// <paramref name="codigoTarifaIva"/>. Valida todo antes de tocar nada, así un rechazo no deja
    /// el agregado a medio actualizar. No modifica <c>Activo</c>, <c>EsCombo</c>,
    /// <c>AplicaServicio10</c>, <c>ImagenPath</c>, <c>ImpuestosAdicionales</c> ni <c>TenantId</c>.
    /// </summary>
    public Result ActualizarDatos(
        string codigo, string nombre, Ulid? categoriaId, Ulid? subcategoriaId,
        string codigoCabys, CodigoTarifaIva codigoTarifaIva, decimal tasaIva, string unidadMedidaFiscal,
        Dinero precioBase, UnidadVenta unidadVenta,
        decimal costoDirecto, decimal costoIndirecto, decimal margenGanancia,
        bool esEntradaPorDefecto = false, bool aplicaEnvioACocina = true, TimeSpan? tiempoPreparacion = null)
    {
        var errorBasico = ValidarDatosBasicos(codigo, nombre, precioBase, costoDirecto, costoIndirecto, margenGanancia);
        if (errorBasico is not null)
            return Result.Fallido(errorBasico);

        var fiscal = ValidarDatosFiscales(codigoCabys, codigoTarifaIva, tasaIva, unidadMedidaFiscal);
        if (fiscal.EsFallido)
            return Result.Fallido(fiscal.Error);

        // Nothing is assigned until both validations pass, so a rejection leaves the previous
        // values intact.
        Codigo = codigo.Trim();
        Nombre = nombre.Trim();
        CategoriaId = categoriaId;
        SubcategoriaId = subcategoriaId;
        CodigoCabys = codigoCabys;
        CodigoTarifaIva = codigoTarifaIva;
        TipoImpuesto = fiscal.Valor;
        TasaIva = tasaIva;
        UnidadMedidaFiscal = unidadMedidaFiscal.Trim();
        PrecioBase = precioBase;
        UnidadVenta = unidadVenta;
        CostoDirecto = costoDirecto;
        CostoIndirecto = costoIndirecto;
        MargenGanancia = margenGanancia;
        EsEntradaPorDefecto = esEntradaPorDefecto;
        AplicaEnvioACocina = aplicaEnvioACocina;
        TiempoPreparacion = tiempoPreparacion;
        return Result.Exitoso();
    }

    /// <summary>
    /// Only the sign is checked. Costs and margin are left unchanged, so PrecioBase need not match
    /// the suggested price.
    /// </summary>
    public Result CambiarPrecioBase(Dinero nuevoPrecio)
    {
        if (nuevoPrecio.Monto < 0)
            return Result.Fallido("INVENTARIO.PRECIO_NEGATIVO", "El precio base no puede ser negativo.");
        PrecioBase = nuevoPrecio;
        return Result.Exitoso();
    }

    public Result Inactivar()
    {
        // Inactivating an already inactive product fails instead of being a no-op, and Reactivar
        // mirrors this.
        if (!Activo)
            return Result.Fallido("INVENTARIO.PRODUCTO_YA_INACTIVO", "El producto ya está inactivo.");
        Activo = false;
        return Result.Exitoso();
    }

    public Result Reactivar()
    {
        if (Activo)
            return Result.Fallido("INVENTARIO.PRODUCTO_YA_ACTIVO", "El producto ya está activo.");
        Activo = true;
        return Result.Exitoso();
    }

    public Result AgregarComponenteCombo(
        Ulid productoComponenteId, bool esObligatorio, string grupoSeleccion, Dinero? precioAdicional)
    {
        // EsCombo comes from Crear, and ActualizarDatos leaves it unchanged.
        if (!EsCombo)
            return Result.Fallido("INVENTARIO.NO_ES_COMBO", "Solo un producto marcado como combo admite componentes.");
        if (productoComponenteId == Id)
            return Result.Fallido("INVENTARIO.COMBO_AUTOCONTENIDO", "Un combo no puede contenerse a sí mismo.");
        // Duplicates are detected by component id alone. The same product under another
        // grupoSeleccion still counts as a duplicate.
        if (_componentesCombo.Exists(c => c.ProductoComponenteId == productoComponenteId))
            return Result.Fallido("INVENTARIO.COMPONENTE_DUPLICADO", "El producto ya es componente de este combo.");
        // A zero extra price is allowed, and null means the component carries no extra price.
        if (precioAdicional.HasValue && precioAdicional.Value.Monto < 0)
            return Result.Fallido("INVENTARIO.PRECIO_NEGATIVO", "El precio adicional no puede ser negativo.");

        _componentesCombo.Add(new ComponenteCombo(productoComponenteId, esObligatorio, grupoSeleccion, precioAdicional));
        return Result.Exitoso();
    }

    /// <summary>
    /// Agrega un impuesto adicional al producto. Falla si el código ya está cargado (un producto no
    /// puede declarar el mismo impuesto dos veces) o si el valor no tiene sentido para su forma de
    /// calcularse (un porcentaje que no sea mayor que 0 y hasta 100, o un monto fijo por unidad que
    /// no sea positivo).
    /// </summary>
    public Result AgregarImpuestoAdicional(
        CodigoImpuestoAdicional codigo, TipoCalculoImpuestoAdicional tipoCalculo, decimal valor)
    {
        // The duplicate check compares the code only. Adding the same code with a different
        // tipoCalculo still fails.
        if (_impuestosAdicionales.Exists(i => i.Codigo == codigo))
            return Result.Fallido("INVENTARIO.IMPUESTO_ADICIONAL_DUPLICADO",
                $"El producto ya tiene el impuesto adicional {codigo.ACodigoFiscal()}.");

        // 0 is rejected and 100 is accepted.
        if (tipoCalculo == TipoCalculoImpuestoAdicional.Porcentual && (valor <= 0 || valor > 100))
            return Result.Fallido("INVENTARIO.IMPUESTO_ADICIONAL_VALOR_INVALIDO",
                "Un impuesto adicional porcentual debe tener un valor mayor que 0 y hasta 100.");

        if (tipoCalculo == TipoCalculoImpuestoAdicional.MontoFijoPorUnidad && valor <= 0)
            return Result.Fallido("INVENTARIO.IMPUESTO_ADICIONAL_VALOR_INVALIDO",
                "Un impuesto adicional de monto fijo por unidad debe tener un valor mayor que 0.");

        _impuestosAdicionales.Add(new ImpuestoAdicionalProducto(codigo, tipoCalculo, valor));
        return Result.Exitoso();
    }

    /// <summary>
    /// Exactly 13 characters, all digits. Any leading or trailing space fails the match.
    /// </summary>
    [GeneratedRegex(@"^\d{13}$")]
    private static partial Regex FormatoCabys();
}
