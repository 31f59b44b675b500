using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Domain;

/// <summary>
/// Cada ítem que el mesero agrega a una cuenta. El producto se *copia* a
/// la línea cuando se crea —nombre, precio base, cantidad—: un cambio posterior
/// en el catálogo no altera una línea ya tomada. Sin precio calculado persistido:
/// el subtotal y el precio con descuento/servicio se calculan al vuelo.
/// </summary>
public sealed class LineaCuenta : EntidadBase, IAuditable
{
    /// <summary>
    /// Filled only in the constructor, from the product or from the line being divided; no method
    /// adds or removes taxes later.
    /// </summary>
    private readonly List<ImpuestoAdicionalLineaCuenta> _impuestosAdicionales = new();

    public Ulid TenantId { get; private set; }
    public Ulid SucursalId { get; private set; }

    /// <summary>De qué cuenta es la línea. Cambia solo por un movimiento entre cuentas.</summary>
    public Ulid CuentaId { get; private set; }

    /// <summary>La hoja del catálogo de la que se copió.</summary>
    public Ulid ProductoVentaId { get; private set; }

    public string NombreProducto { get; private set; }
    public Dinero PrecioBase { get; private set; }
    public decimal Cantidad { get; private set; }

    /// <summary>
    /// Ítem tributario copiado del producto al crear la línea. Es *datos del
    /// producto* (sí se congelan por línea, igual que <see cref="Cantidad"/>),
    /// a diferencia del descuento/servicio de la línea, que son la decisión
    /// del momento.
    /// </summary>
    public string CodigoCabys { get; private set; }

    public string? CodigoTarifaIva { get; private set; }
    public string? TipoImpuestoLetra { get; private set; }
    public decimal TasaIva { get; private set; }
    public string UnidadMedidaFiscal { get; private set; }
    public IReadOnlyCollection<ImpuestoAdicionalLineaCuenta> ImpuestosAdicionales => _impuestosAdicionales.AsReadOnly();

    /// <summary>
    /// DefinirDescuento writes both fields together, so at most one of these is non-null.
    /// </summary>
    public decimal? PorcentajeDescuentoLinea { get; private set; }
    public Dinero? MontoDescuentoLinea { get; private set; }

    /// <summary>
    /// <c>null</c> = la línea respeta el flag <see cref="ClaseProducto.AplicaServicioDefecto"/>
    /// de su clase; un booleano exonera o fuerza el servicio en esta línea.
    /// </summary>
    public bool? AplicaServicioLinea { get; private set; }

    public EstadoLinea Estado { get; private set; }
    public Ulid AgregadaPorUsuarioId { get; private set; }

    public DateTimeOffset CreadoEn { get; set; }
    public DateTimeOffset ActualizadoEn { get; set; }

    /// <summary>
    /// Every mutator rejects a line that is not active, so cancellation cannot be undone.
    /// </summary>
    public bool EstaActiva => Estado == EstadoLinea.Activa;

    private LineaCuenta(
        Ulid tenantId,
        Ulid sucursalId,
        Ulid cuentaId,
        Ulid productoVentaId,
        string nombreProducto,
        Dinero precioBase,
        decimal cantidad,
        string codigoCabys,
        string? codigoTarifaIva,
        string? tipoImpuestoLetra,
        decimal tasaIva,
        string unidadMedidaFiscal,
        Ulid agregadaPorUsuarioId,
        IReadOnlyList<(string Codigo, TipoCalculoImpuestoAdicional TipoCalculo, decimal Valor)> impuestosAdicionales)
    {
        TenantId = tenantId;
        SucursalId = sucursalId;
        CuentaId = cuentaId;
        ProductoVentaId = productoVentaId;
        NombreProducto = nombreProducto;
        PrecioBase = precioBase;
        Cantidad = cantidad;
        CodigoCabys = codigoCabys;
        CodigoTarifaIva = codigoTarifaIva;
        TipoImpuestoLetra = tipoImpuestoLetra;
        TasaIva = tasaIva;
        UnidadMedidaFiscal = unidadMedidaFiscal;
        AgregadaPorUsuarioId = agregadaPorUsuarioId;
        Estado = EstadoLinea.Activa;
        // Each tuple becomes a new entity, so a divided line never shares tax rows with its
        // source.
        foreach (var (codigo, tipoCalculo, valor) in impuestosAdicionales)
            _impuestosAdicionales.Add(new ImpuestoAdicionalLineaCuenta(codigo, tipoCalculo, valor));
    }

    // EF Core.
    private LineaCuenta()
    {
        NombreProducto = null!;
        CodigoCabys = null!;
        CodigoTarifaIva = null;
        TipoImpuestoLetra = null;
        UnidadMedidaFiscal = null!;
    }

    internal static Result<LineaCuenta> Crear(
        Ulid tenantId,
        Ulid sucursalId,
        Ulid cuentaId,
        Ulid productoVentaId,
        string nombreProducto,
        Dinero precioBase,
        decimal cantidad,
        string codigoCabys,
        string? codigoTarifaIva,
        string? tipoImpuestoLetra,
        decimal tasaIva,
        string unidadMedidaFiscal,
        Ulid agregadaPorUsuarioId,
        IReadOnlyList<(string Codigo, TipoCalculoImpuestoAdicional TipoCalculo, decimal Valor)>? impuestosAdicionales = null)
    {
        // Zero quantity is rejected along with negatives, while a zero price is allowed.
        if (cantidad <= 0m)
            return Result.Fallido<LineaCuenta>("POS.CANTIDAD_INVALIDA", "La cantidad debe ser mayor que cero.");
        if (precioBase.Monto < 0m)
            return Result.Fallido<LineaCuenta>("POS.PRECIO_NEGATIVO", "El precio base no puede ser negativo.");

        // A null tax list becomes empty so the constructor loop never sees null.
        return Result.Exitoso(new LineaCuenta(tenantId, sucursalId, cuentaId, productoVentaId, nombreProducto, precioBase, cantidad, codigoCabys, codigoTarifaIva, tipoImpuestoLetra, tasaIva, unidadMedidaFiscal, agregadaPorUsuarioId, impuestosAdicionales ?? []));
    }

    /// <summary>Corrige la cantidad (p. ej. 1 → 3 del mismo ítem).</summary>
    public Result CambiarCantidad(decimal nuevaCantidad)
    {
        if (!EstaActiva) return LineaAnulada();
        if (nuevaCantidad <= 0m)
            return Result.Fallido("POS.CANTIDAD_INVALIDA", "La cantidad debe ser mayor que cero.");

        Cantidad = nuevaCantidad;
        return Result.Exitoso();
    }

    /// <summary>
    /// Renombra la línea (personalizar ítem). Afecta solo la línea: el
    /// producto del catálogo no se toca (se copia al crearse). No se
    /// guarda el nombre original.
    /// </summary>
    public Result CambiarNombre(string nuevoNombre)
    {
        if (!EstaActiva) return LineaAnulada();
        if (string.IsNullOrWhiteSpace(nuevoNombre))
            return Result.Fallido("POS.NOMBRE_VACIO", "El nombre de la línea no puede estar vacío.");

        NombreProducto = nuevoNombre.Trim();
        return Result.Exitoso();
    }

    /// <summary>
    /// Corrige el precio base de la línea (personalizar ítem) — p. ej. un
    /// postre a precio especial, o corregir un monto mal calculado por el mesero.
    /// Toca solo la línea; el precio del catálogo no se muta.
    /// </summary>
    public Result CambiarPrecioBase(Dinero nuevoPrecioBase)
    {
        if (!EstaActiva) return LineaAnulada();
        if (nuevoPrecioBase.Monto < 0m)
            return Result.Fallido("POS.PRECIO_NEGATIVO", "El precio base no puede ser negativo.");

        PrecioBase = nuevoPrecioBase;
        return Result.Exitoso();
    }

    /// <summary>
    /// Descuento de *esta* línea (nivel línea). Porcentual o de monto
    /// fijo — excluyentes. Pasar ambos es un error.
    /// </summary>
    public Result DefinirDescuento(decimal? porcentaje, Dinero? monto)
    {
        if (!EstaActiva) return LineaAnulada();
        if (porcentaje is not null && monto is not null)
            return Result.Fallido("POS.DESCUENTO_AMBIGUO", "El descuento es por porcentaje O por monto, no ambos.");
        if (porcentaje is < 0m or > 100m)
            return Result.Fallido("POS.DESCUENTO_INVALIDO", "El porcentaje de descuento debe estar entre 0 y 100.");
        if (monto is not null && monto.Value.Monto < 0m)
            return Result.Fallido("POS.DESCUENTO_INVALIDO", "El monto de descuento no puede ser negativo.");

        // Both fields are overwritten, so passing two nulls clears the line discount.
        PorcentajeDescuentoLinea = porcentaje;
        MontoDescuentoLinea = monto;
        return Result.Exitoso();
    }

    /// <summary>
    /// Excepción de servicio de *esta* línea (mezcla gravado/exento):
    /// <c>true</c> le aplica el servicio; <c>false</c> lo exonera; <c>null</c>
    /// vuelve a respetar el flag de la clase.
    /// </summary>
    public Result DefinirServicio(bool? aplicaServicio)
    {
        if (!EstaActiva) return LineaAnulada();

        // Null drops the override and the line inherits the account's service toggle again.
        AplicaServicioLinea = aplicaServicio;
        return Result.Exitoso();
    }

    /// <summary>
    /// Anulación por ítem: baja lógica de la línea, nunca la
    /// borra.
    /// </summary>
    public Result Anular()
    {
        // Cancelling an already cancelled line fails with POS.LINEA_ANULADA instead of succeeding.
        if (!EstaActiva) return LineaAnulada();

        Estado = EstadoLinea.Anulada;
        return Result.Exitoso();
    }

    // --- Movimiento entre cuentas ---

    /// <summary>
    /// Mueve la línea a <paramref name="cuentaDestinoId"/>: el origen
    /// se queda sin ella, el destino la recibe.
    /// </summary>
    internal void ReasignarA(Ulid cuentaDestinoId) => CuentaId = cuentaDestinoId;

    /// <summary>
    /// Separa <paramref name="cantidadASeparar"/> de esta línea hacia una
    /// línea nueva de la misma cuenta — descuenta esa cantidad de esta línea y
    /// la nueva la recibe con los mismos datos. La cantidad a separar debe ser
    /// mayor que cero y menor que la cantidad de la línea.
    /// </summary>
    internal Result<LineaCuenta> Dividir(decimal cantidadASeparar)
    {
        if (!EstaActiva) return Result.Fallido<LineaCuenta>("POS.LINEA_ANULADA", "Una línea anulada no admite modificaciones.");
        // The whole quantity cannot be split off; moving the line itself covers that. E.g. from 5,
        // anywhere from just above 0 to just below 5 may be separated.
        if (cantidadASeparar <= 0m || cantidadASeparar >= Cantidad)
            return Result.Fallido<LineaCuenta>("POS.DIVISION_INVALIDA", "La cantidad a separar debe ser mayor que cero y menor que la cantidad de la línea.");

        // The source keeps the remainder: splitting 2 from 5 leaves 3 here and 2 on the new line.
        Cantidad -= cantidadASeparar;

        // Uses the constructor rather than Crear because the quantity is already known to be
        // positive. The new line is active and keeps the original AgregadaPorUsuarioId.
        var nueva = new LineaCuenta(
            TenantId,
            SucursalId,
            CuentaId,
            ProductoVentaId,
            NombreProducto,
            PrecioBase,
            cantidadASeparar,
            CodigoCabys,
            CodigoTarifaIva,
            TipoImpuestoLetra,
            TasaIva,
            UnidadMedidaFiscal,
            AgregadaPorUsuarioId,
            _impuestosAdicionales.Select(i => (i.Codigo, i.TipoCalculo, i.Valor)).ToList())
        {
            // Mismo descuento/servicio heredado, pero con su propia identidad.
            PorcentajeDescuentoLinea = PorcentajeDescuentoLinea,
            MontoDescuentoLinea = MontoDescuentoLinea,
            AplicaServicioLinea = AplicaServicioLinea,
        };

        return Result.Exitoso(nueva);
    }

    private static Result LineaAnulada() => Result.Fallido("POS.LINEA_ANULADA", "Una línea anulada no admite modificaciones.");
}
