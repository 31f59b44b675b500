using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Domain;

/// <summary>
/// Una cuenta agrupa líneas de productos o servicios (pedidos) que
/// eventualmente serán cobradas juntas (mesa, cliente o ticket directo).
/// Aggregate Root del contexto Punto de Venta.
///
/// El invariante "todas las líneas de una misma cuenta usan la misma
/// moneda" vive aquí, en <see cref="AgregarLinea"/>.
///
/// <see cref="DividirLinea"/> implementa la división de línea por cantidad
/// desde el aggregate root, porque una línea no conoce a las demás líneas
/// de su cuenta.
///
/// <see cref="EstadoCuenta.Cerrada"/> representa la cuenta ya cobrada: no
/// admite más líneas, descuentos ni cambios. <see cref="EstadoCuenta.Anulada"/>
/// es el descarte de una cuenta sin cobro.
/// </summary>
public sealed class Cuenta : EntidadBase, IAuditable
{
    /// <summary>
    /// Holds active and cancelled lines alike; a line leaves this list only when it moves to
    /// another account.
    /// </summary>
    private readonly List<LineaCuenta> _lineas = new();

    private Cuenta(
        Ulid tenantId, Ulid sucursalId, Ulid? mesaId, string? nombrePersonalizado,
        Ulid abiertaPorUsuarioId, Ulid? cuentaPadreId)
    {
        TenantId = tenantId;
        SucursalId = sucursalId;
        MesaId = mesaId;
        NombrePersonalizado = nombrePersonalizado;
        AbiertaPorUsuarioId = abiertaPorUsuarioId;
        CuentaPadreId = cuentaPadreId;
        Estado = EstadoCuenta.Abierta;
        AplicaServicioGlobal = true;
    }

    // EF Core
    private Cuenta() { }

    public Ulid TenantId { get; private set; }
    public Ulid SucursalId { get; private set; }
    public Ulid? MesaId { get; private set; }

    /// <summary>
    /// Nombre libre, típico de las cuentas directas.
    /// </summary>
    public string? NombrePersonalizado { get; private set; }

    /// <summary>
    /// Etiqueta transitoria para distinguir cuentas en pantalla sin tocar
    /// NombrePersonalizado. Se limpia al cobrar la cuenta.
    /// </summary>
    public string? Alias { get; private set; }

    public EstadoCuenta Estado { get; private set; }

    /// <summary>
    /// Cliente dueño de la cuenta, solo por su identificador. Es opcional.
    /// </summary>
    public Ulid? ClienteId { get; private set; }

    /// <summary>
    /// Cuenta "madre" de la que proviene esta cuenta. Null en una cuenta normal.
    /// </summary>
    public Ulid? CuentaPadreId { get; private set; }

    // Quién abrió la cuenta.
    public Ulid AbiertaPorUsuarioId { get; private set; }

    /// <summary>
    /// Turno de caja bajo el que esta cuenta consumió su consecutivo interno
    /// al cobrarse. Registrado por el handler de cobro, ya con el consecutivo
    /// reservado (ver IConsecutivoInternoService).
    /// </summary>
    public Ulid? TurnoCajaId { get; private set; }

    /// <summary>
    /// Cuándo se cobró la cuenta.
    /// </summary>
    public DateTimeOffset? CerradaEn { get; private set; }
    /// <summary>
    /// Set only by Cobrar; Reabrir leaves it unchanged, so a reopened account keeps its number
    /// until it is charged again.
    /// </summary>
    public long? ConsecutivoInterno { get; private set; }

    /// <summary>
    /// Toggle de servicio de la cuenta completa; default true.
    /// </summary>
    public bool AplicaServicioGlobal { get; private set; }

    /// <summary>
    /// Descuento global a nivel cuenta: por porcentaje o por monto, no ambos.
    /// Ambos pueden ser ausentes.
    /// </summary>
    public decimal? PorcentajeDescuentoGlobal { get; private set; }
    public Dinero? MontoDescuentoGlobal { get; private set; }

    // Instantes de auditoría del agregado.
    public DateTimeOffset CreadoEn { get; set; }
    public DateTimeOffset ActualizadoEn { get; set; }

    /// <summary>
    /// Includes cancelled lines; filter with EstaActiva for anything that counts toward totals.
    /// </summary>
    public IReadOnlyCollection<LineaCuenta> Lineas => _lineas.AsReadOnly();

    public bool EstaAbierta => Estado == EstadoCuenta.Abierta;

    /// <summary>
    /// Abre una cuenta nueva ya en estado Abierta. Toda línea agregada a
    /// esta cuenta tomará su TenantId y SucursalId desde aquí.
    /// </summary>
    public static Cuenta Abrir(
        Ulid tenantId, Ulid sucursalId, Ulid? mesaId, string? nombrePersonalizado,
        Ulid abiertaPorUsuarioId, Ulid? cuentaPadreId = null) =>
        new(tenantId, sucursalId, mesaId, nombrePersonalizado, abiertaPorUsuarioId, cuentaPadreId);

    /// <summary>
    /// Agrega una línea a la cuenta, ya con la información fiscal snapshot
    /// del producto. Falla si la cuenta no está abierta o si la moneda de
    /// la línea no coincide con la de las líneas que ya contiene.
    ///
    /// Si <paramref name="aplicaServicio10Producto"/> es false, la línea nace
    /// sin servicio.
    /// </summary>
    public Result<LineaCuenta> AgregarLinea(
        Ulid productoVentaId, string nombreProducto, Dinero precioBase,
        decimal cantidad, string codigoCabys, string codigoTarifaIva,
        string tipoImpuestoLetra, decimal tasaIva, string unidadMedidaFiscal,
        bool aplicaServicio10Producto,
        Ulid agregadaPorUsuarioId,
        IReadOnlyList<(string TipoImpuestoCodigo, TipoCalculoImpuestoAdicional TipoCalculo, decimal Valor)>? impuestosAdicionales = null)
    {
        if (!EstaAbierta)
        {
            return Result.Fallido<LineaCuenta>(
                CodigoCuentaNoAbierta(), MensajeCuentaNoAbierta());
        }

        // Only the first line's currency is compared, even if that line is cancelled, so an
        // account whose lines are all cancelled stays bound to that currency.
        if (_lineas.Count > 0 && _lineas[0].PrecioBase.Moneda != precioBase.Moneda)
        {
            return Result.Fallido<LineaCuenta>(
                "POS.MONEDA_MIXTA",
                "Todas las líneas de una cuenta usan la misma moneda.");
        }

        var resultadoLinea = LineaCuenta.Crear(
            TenantId,
            SucursalId,
            Id,
            productoVentaId,
            nombreProducto,
            precioBase,
            cantidad,
            codigoCabys,
            codigoTarifaIva,
            tipoImpuestoLetra,
            tasaIva,
            unidadMedidaFiscal,
            agregadaPorUsuarioId,
            impuestosAdicionales);
        if (resultadoLinea.EsFallido)
        {
            return resultadoLinea;
        }

        // Un producto sin servicio deja la línea con el servicio desactivado.
        if (!aplicaServicio10Producto)
        {
            // Set after creation because Crear takes no service flag. The explicit false override
            // is what BuscarLineaApilable looks for in such products.
            resultadoLinea.Valor.DefinirServicio(false);
        }

        _lineas.Add(resultadoLinea.Valor);
        return resultadoLinea;
    }

    /// <summary>
    /// Busca una línea activa ya existente con el mismo producto, nombre, precio y sin
    /// overrides manuales, para sumarle la cantidad en vez de abrir una línea nueva.
    /// Cualquier override manual la excluye.
    /// </summary>
    public LineaCuenta? BuscarLineaApilable(
        Ulid productoVentaId, string nombreCatalogo, Dinero precioCatalogo,
        bool aplicaServicio10Producto)
    {
        // A product without service gives lines whose override is false (see AgregarLinea), so
        // false counts as "no manual override" here. For a product with service only null does.
        var servicioSinOverride = aplicaServicio10Producto ? null : (bool?)false;
        return _lineas.Find(l =>
            l.EstaActiva &&
            l.ProductoVentaId == productoVentaId &&
            l.NombreProducto == nombreCatalogo &&
            l.PrecioBase == precioCatalogo &&
            l.PorcentajeDescuentoLinea is null &&
            l.MontoDescuentoLinea is null &&
            l.AplicaServicioLinea == servicioSinOverride);
    }

    public Result<LineaCuenta> ObtenerLinea(Ulid lineaId)
    {
        var linea = _lineas.Find(l => l.Id == lineaId);
        return linea is not null
            ? Result.Exitoso(linea)
            : Result.Fallido<LineaCuenta>(
                "POS.LINEA_NO_ENCONTRADA", "La línea no existe en esta cuenta.");
    }

    public Result ExigirAbierta()
    {
        if (!EstaAbierta)
        {
            return Result.Fallido(CodigoCuentaNoAbierta(), MensajeCuentaNoAbierta());
        }
        return Result.Exitoso();
    }

    /// <summary>
    /// Asigna el cliente dueño de la cuenta.
    /// </summary>
    public Result AsignarCliente(Ulid clienteId)
    {
        var abierta = ExigirAbierta();
        if (abierta.EsFallido)
        {
            return abierta;
        }

        ClienteId = clienteId;
        return Result.Exitoso();
    }

    public Result EstablecerAlias(string? alias)
    {
        var abierta = ExigirAbierta();
        if (abierta.EsFallido)
        {
            return abierta;
        }
        // A blank or whitespace alias clears it to null.
        Alias = string.IsNullOrWhiteSpace(alias) ? null : alias.Trim();
        return Result.Exitoso();
    }

    public Result DefinirServicioGlobal(bool aplicaServicio)
    {
        var abierta = ExigirAbierta();
        if (abierta.EsFallido)
        {
            return abierta;
        }
        AplicaServicioGlobal = aplicaServicio;
        return Result.Exitoso();
    }

    public Result DefinirDescuentoGlobal(decimal? porcentaje, Dinero? monto)
    {
        var abierta = ExigirAbierta();
        if (abierta.EsFallido)
        {
            return abierta;
        }

        if (porcentaje is not null && monto is not null)
        {
            return Result.Fallido(
                "POS.DESCUENTO_AMBIGUO",
                "El descuento es por porcentaje O por monto, no ambos.");
        }

        // Applies only when porcentaje has a value; null passes.
        if (porcentaje is < 0 or > 100)
        {
            return Result.Fallido(
                "POS.DESCUENTO_INVALIDO",
                "El porcentaje de descuento debe estar entre 0 y 100.");
        }

        if (monto is not null && monto.Value.Monto < 0)
        {
            return Result.Fallido(
                "POS.DESCUENTO_INVALIDO",
                "El monto de descuento no puede ser negativo.");
        }

        // Both fields are overwritten, so passing two nulls clears the global discount.
        PorcentajeDescuentoGlobal = porcentaje;
        MontoDescuentoGlobal = monto;
        return Result.Exitoso();
    }

    /// <summary>
    /// Calcula los totales de la cuenta sobre las líneas activas, con el monto
    /// de descuento global prorrateado entre ellas en proporción a su monto crudo.
    /// Cada línea decide su servicio con su propio designador (null hereda el global).
    /// </summary>
    public TotalesCuenta CalcularTotales(decimal porcentajeServicio)
    {
        var lineas = new List<LineaParaCalculo>();
        lineas.AddRange(ResolverLineasConCalculo().Select(par => par.Calculo));
        // The service percentage comes from the caller and is not stored on the account.
        return CalculadoraPrecios.CalcularCuenta(lineas, porcentajeServicio);
    }

    /// <summary>
    /// Resuelve la forma de cada línea activa que entra al cálculo —la misma proyección y
    /// el mismo prorrateo que los totales—, sin calcular.
    /// </summary>
    public IReadOnlyList<(LineaCuenta Linea, LineaParaCalculo Calculo)> ResolverLineasConCalculo()
    {
        // Cancelled lines are dropped before prorating, so they take no share of the global amount
        // discount.
        var activas = _lineas.Where(l => l.EstaActiva).ToList();
        // Raw amount is quantity times base price before any discount, e.g. 3 × 1500 = 4500.
        var montosCrudos = activas.Select(l => l.Cantidad * l.PrecioBase.Monto).ToList();
        // Only the amount form of the global discount is prorated here; the percentage form is
        // applied per line below.
        var descuentosProrrateados = CalculadoraPrecios.ProrratearDescuentoGlobal(
            montosCrudos,
            MontoDescuentoGlobal?.Monto ?? 0m);

        var resueltas = new List<(LineaCuenta, LineaParaCalculo)>(activas.Count);
        for (var i = 0; i < activas.Count; i++)
        {
            var linea = activas[i];
            var montoCrudo = montosCrudos[i];

            // Monto gana sobre porcentaje, por línea (encima del prorrateo).
            decimal porcentajeEfectivo;
            // A line amount discount sets the effective percentage to zero, so neither the line's
            // nor the global percentage is applied on top of it.
            if (linea.MontoDescuentoLinea is not null)
            {
                porcentajeEfectivo = 0m;
            }
            else
            {
                // The line percentage overrides the global one; with neither, the percentage is
                // zero.
                porcentajeEfectivo = linea.PorcentajeDescuentoLinea
                    ?? PorcentajeDescuentoGlobal
                    ?? 0m;
            }

            decimal? montoEfectivo = null;
            if (linea.MontoDescuentoLinea is not null || descuentosProrrateados[i] > 0m)
            {
                var montoLinea = linea.MontoDescuentoLinea?.Monto
                                 ?? montoCrudo * (porcentajeEfectivo / 100m);
                montoEfectivo = montoLinea + descuentosProrrateados[i];
            }

            resueltas.Add((
                linea,
                new LineaParaCalculo(
                    linea.PrecioBase.Monto,
                    linea.Cantidad,
                    porcentajeEfectivo,
                    montoEfectivo,
                    linea.TasaIva,
                    linea.AplicaServicioLinea ?? AplicaServicioGlobal,
                    // Impuestos adicionales de la línea.
                    linea.ImpuestosAdicionales
                        .Select(impuesto => new ImpuestoAdicionalParaCalculo(
                            impuesto.TipoCalculo,
                            impuesto.Valor))
                        .ToList())));
        }

        return resueltas;
    }

    /// <summary>
    /// Mueve una línea activa a otra cuenta, actualizando su CuentaId a la
    /// del destino. Solo válida si la línea es de esta cuenta, está activa,
    /// y la moneda del destino coincide con la de la línea cuando el destino
    /// ya tiene líneas activas.
    /// </summary>
    public Result MoverLineaHacia(LineaCuenta linea, Cuenta destino)
    {
        // Both the source and the destination must be open.
        if (!EstaAbierta || !destino.EstaAbierta)
        {
            return Result.Fallido(CodigoCuentaNoAbierta(), MensajeCuentaNoAbierta());
        }
        if (!_lineas.Contains(linea))
        {
            return Result.Fallido(
                "POS.LINEA_NO_ENCONTRADA", "La línea no existe en esta cuenta.");
        }
        if (!linea.EstaActiva)
        {
            return Result.Fallido(
                "POS.LINEA_ANULADA", "Una línea anulada no se puede mover.");
        }
        // Currency is checked only when the destination has active lines; a destination holding
        // only cancelled lines accepts any currency.
        if (destino.TieneLineasActivas &&
            destino.MonedaCuenta != linea.PrecioBase.Moneda)
        {
            return Result.Fallido(
                "POS.MONEDA_MIXTA", "Todas las líneas de una cuenta usan la misma moneda.");
        }

        // Changes two aggregates at once: the line's CuentaId and both accounts' line lists.
        linea.ReasignarA(destino.Id);
        _lineas.Remove(linea);
        destino._lineas.Add(linea);
        return Result.Exitoso();
    }

    /// <summary>
    /// Divide una línea reduciendo su cantidad y creando una línea nueva
    /// hermana que se agrega a esta cuenta y se retorna. El llamador puede
    /// moverla después con <see cref="MoverLineaHacia"/>.
    /// </summary>
    public Result<LineaCuenta> DividirLinea(LineaCuenta linea, decimal cantidadASeparar)
    {
        var abierta = ExigirAbierta();
        if (abierta.EsFallido)
        {
            return Result.Fallido<LineaCuenta>(abierta.Error!);
        }
        if (!_lineas.Contains(linea))
        {
            return Result.Fallido<LineaCuenta>(
                "POS.LINEA_NO_ENCONTRADA", "La línea no existe en esta cuenta.");
        }

        // Dividir checks that the line is active and that the quantity is in range; the new line
        // already carries this account's CuentaId.
        var resultado = linea.Dividir(cantidadASeparar);
        if (resultado.EsFallido)
        {
            return resultado;
        }

        _lineas.Add(resultado.Valor);
        return resultado;
    }

    /// <summary>
    /// Moneda con la que la cuenta ya quedó comprometida por sus líneas. Si no
    /// hay líneas todavía, no hay compromiso.
    /// </summary>
    public Moneda MonedaCuenta => _lineas.Count > 0 ? _lineas[0].PrecioBase.Moneda : default;

    public bool TieneLineasActivas => _lineas.Exists(l => l.EstaActiva);

    /// <summary>
    /// Marca la cuenta como cobrada. El consecutivo viaja por parámetro
    /// (consumido de IConsecutivoInternoService por el handler), no se
    /// deriva aquí.
    /// </summary>
    public Result Cobrar(Ulid turnoCajaId, long consecutivoInterno, DateTimeOffset ahora)
    {
        var abierta = ExigirAbierta();
        if (abierta.EsFallido)
        {
            return abierta;
        }

        // An account with only cancelled lines cannot be charged; Anular is the way to close it.
        if (!TieneLineasActivas)
        {
            return Result.Fallido(
                "POS.CUENTA_VACIA", "La cuenta no tiene líneas activas que cobrar.");
        }

        Estado = EstadoCuenta.Cerrada;
        TurnoCajaId = turnoCajaId;
        ConsecutivoInterno = consecutivoInterno;
        CerradaEn = ahora;
        // The alias is a screen-only label, so it is cleared once the account is charged.
        Alias = null;
        return Result.Exitoso();
    }

    /// <summary>
    /// Marca la cuenta como anulada (cerrada sin cobro).
    /// </summary>
    public Result Anular()
    {
        var abierta = ExigirAbierta();
        if (abierta.EsFallido)
        {
            return abierta;
        }

        // Reabrir accepts only Cerrada, so an annulled account never returns to Abierta.
        Estado = EstadoCuenta.Anulada;
        return Result.Exitoso();
    }

    /// <summary>
    /// Reabre una cuenta cobrada para poder corregirla. Limpia el turno y el
    /// instante de cierre y vuelve a Abierta con sus líneas intactas. Rechaza
    /// si la cuenta no está cerrada. No toca ClienteId.
    /// </summary>
    public Result Reabrir()
    {
        // ConsecutivoInterno is not cleared; a later Cobrar overwrites it with the newly consumed
        // number.
        if (Estado != EstadoCuenta.Cerrada)
        {
            return Result.Fallido(
                "POS.CUENTA_NO_CERRADA", "Solo una cuenta cerrada puede reabrirse.");
        }

        Estado = EstadoCuenta.Abierta;
        TurnoCajaId = null;
        CerradaEn = null;
        return Result.Exitoso();
    }

    private static string CodigoCuentaNoAbierta() => "POS.CUENTA_NO_ABIERTA";

    private static string MensajeCuentaNoAbierta() =>
        "Una cuenta cerrada o anulada no admite modificaciones.";
}
