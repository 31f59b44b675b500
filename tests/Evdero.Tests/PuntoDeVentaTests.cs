/*
 * Drives the point of sale end to end by sending command lines to a freshly started program and
 * asserting on the JSON each one answers. Most tests begin with ConSucursalAsync, which creates
 * the first owner and selects a new branch in the session. Later POS commands depend on that
 * session state. Helpers build command lines for products, account lines and payments and read
 * totals back. Ids returned by one command feed the next, so the order of calls inside each test
 * matters.
 */
using System.Text.Json;

namespace Evdero.Tests;

/// <summary>PuntoDeVenta: el salón de la sucursal, las cuentas con sus líneas, ajustes y división, y el cobro.</summary>
public sealed class PuntoDeVentaTests
{
    /// <summary>
    /// Fixed tenant id, used when creating the owner and when seeding areas by hand.
    /// </summary>
    private const string Tenant = "01JD0000000000000000000001";

    /// <summary>El propietario ingresado, con una sucursal nueva (que recibe el salón por defecto) en la sesión.</summary>
    private static async Task<(ProgramaDePrueba P, string Sucursal)> ConSucursalAsync()
    {
        var p = await ProgramaDePrueba.IniciarAsync();
        // Creating the first owner leaves that owner signed in, so the following commands run
        // without AutenticarUsuario.
        await p.Exito($$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"ana@example.com","NombreCompleto":"Ana Rojas","Pin":"1234"}""");
        // CrearSucursal answers the new branch id as a bare JSON string, which Exito hands back as
        // Valor.
        var sucursal = (await p.Exito("""CrearSucursal {"Nombre":"Central"}""")).GetString()!;
        // Selects the branch for the session; without this step POS commands fail with
        // POS.SIN_SUCURSAL, as the permissions test shows.
        await p.Exito($$"""ActualizarSucursal {"SucursalId":"{{sucursal}}"}""");
        return (p, sucursal);
    }

    /// <summary>
    /// Single throws unless exactly one area has the name, so a missing or duplicated area fails
    /// the test right here.
    /// </summary>
    private static JsonElement Area(JsonElement salon, string nombre) =>
        salon.EnumerateArray().Single(a => a.GetProperty("Nombre").GetString() == nombre);

    private static string Id(JsonElement e) => e.GetProperty("Id").GetString()!;

    /// <summary>Un producto del catálogo de Inventario, gravado al 13 %; devuelve su id.</summary>
    private static async Task<string> Producto(ProgramaDePrueba p, string codigo, string nombre, int precio, bool servicio = true) =>
        (await p.Exito($$$"""CrearProducto {"Codigo":"{{{codigo}}}","Nombre":"{{{nombre}}}","CodigoCabys":"2391100000100","CodigoTarifaIva":"TarifaGeneral","TasaIva":13,"UnidadMedidaFiscal":"Unid","PrecioBase":{"Monto":{{{precio}}},"Moneda":"CRC"},"AplicaServicio10":{{{(servicio ? "true" : "false")}}},"UnidadVenta":"Unidad"}""")).GetString()!;

    /// <summary>
    /// PermitirApilar is true, so adding a product already on the account grows that line's
    /// quantity and returns the same line id instead of opening a new line.
    /// </summary>
    private static async Task<string> Agregar(ProgramaDePrueba p, string cuenta, string producto, decimal cantidad = 1) =>
        (await p.Exito($$"""AgregarLinea {"CuentaId":"{{cuenta}}","ProductoVentaId":"{{producto}}","Cantidad":{{cantidad}},"PermitirApilar":true}""")).GetString()!;

    /// <summary>
    /// Answers the account snapshot whose Totales object and Lineas array the assertions read.
    /// </summary>
    private static async Task<JsonElement> Totales(ProgramaDePrueba p, string cuenta) =>
        await p.Exito($$"""ObtenerTotalesCuenta {"CuentaId":"{{cuenta}}"}""");

    /// <summary>
    /// Reads one named total, such as GranTotal, from a snapshot's Totales object.
    /// </summary>
    private static decimal Monto(JsonElement cuenta, string total) => cuenta.GetProperty("Totales").GetProperty(total).GetDecimal();

    [Fact]
    public async Task Sin_sesion_sin_sucursal_o_sin_permiso_el_POS_no_opera()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();
        // With no one signed in, both reading the floor plan and opening an account answer
        // POS.SIN_SESION.
        await p.Falla("ListarSalon", "POS.SIN_SESION");
        await p.Falla("""AbrirCuenta {"Nombre":"Barra"}""", "POS.SIN_SESION");

        await p.Exito($$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"ana@example.com","NombreCompleto":"Ana Rojas","Pin":"1234"}""");
        // Signed in as owner, but no branch has been chosen yet.
        await p.Falla("ListarCuentasAbiertas", "POS.SIN_SUCURSAL");

        var sucursal = (await p.Exito("""CrearSucursal {"Nombre":"Central"}""")).GetString();
        var luis = (await p.Exito("""CrearUsuario {"NombreUsuario":"luis","NombreCompleto":"Luis Mora","Pin":"5678","NivelAutoridad":2}""")).GetString();
        // Builds a Permiso with code POS.COBRAR only to take its Id for the assignment below.
        var cobrar = Administracion.Domain.Permiso.Crear("POS.COBRAR", "-", "-").Valor!.Id;
        await p.Exito($$"""AsignarPermisosUsuario {"UsuarioId":"{{luis}}","PermisoIds":["{{cobrar}}"],"NombreRolPersonalizado":"Cajero"}""");
        // Switches the session to luis, whose only granted permission is POS.COBRAR.
        await p.Exito($$"""AutenticarUsuario {"TenantId":"{{Tenant}}","NombreUsuario":"luis","Pin":"5678"}""");
        await p.Exito($$"""ActualizarSucursal {"SucursalId":"{{sucursal}}"}""");
        // The branch created above already holds the three seeded areas, and luis can list them.
        Assert.Equal(3, (await p.Exito("ListarSalon")).GetArrayLength());
        // Opening an account needs a permission luis was not given, so the same session is
        // refused.
        await p.Falla("""AbrirCuenta {"Nombre":"Barra"}""", "POS.PERMISO_DENEGADO");
    }

    [Fact]
    public async Task Una_sucursal_nueva_tiene_el_salon_por_defecto_y_se_configura()
    {
        var (p, sucursal) = await ConSucursalAsync();
        await using var _ = p;

        var salon = await p.Exito("ListarSalon");
        // Creating a branch seeds these three areas in this order, holding 6, 3 and 4 tables.
        Assert.Equal(["Salón", "Terraza", "Barra"], salon.EnumerateArray().Select(a => a.GetProperty("Nombre").GetString()));
        Assert.Equal([6, 3, 4], salon.EnumerateArray().Select(a => a.GetProperty("Mesas").GetArrayLength()));
        Assert.Equal("🌿", Area(salon, "Terraza").GetProperty("Icono").GetString());
        // Sembrar otra vez no duplica.
        await p.Exito($$"""SembrarAreasPorDefecto {"TenantId":"{{Tenant}}","SucursalId":"{{sucursal}}"}""");
        Assert.Equal(3, (await p.Exito("ListarSalon")).GetArrayLength());

        // Orden 4 places the new area after the three seeded ones.
        var patio = (await p.Exito("""CrearAreaServicio {"Nombre":"Patio","Orden":4}""")).GetString();
        await p.Exito($$"""RenombrarArea {"AreaServicioId":"{{patio}}","NuevoNombre":"Jardín"}""");
        await p.Exito($$"""CambiarIconoArea {"AreaServicioId":"{{patio}}","Icono":"🌳"}""");
        // Moving up one place puts it ahead of Barra, giving Salón, Terraza, Jardín, Barra as
        // asserted below.
        await p.Exito($$"""ReordenarArea {"AreaServicioId":"{{patio}}","Direccion":"Arriba"}""");
        // The position a table is created at, 10 by 20, becomes its default position; MoverMesa
        // changes only PosicionX and PosicionY.
        var mesa = (await p.Exito($$"""CrearMesa {"AreaServicioId":"{{patio}}","Nombre":"J1","Capacidad":2,"PosicionX":10,"PosicionY":20}""")).GetString();
        await p.Exito($$"""MoverMesa {"MesaId":"{{mesa}}","PosicionX":50,"PosicionY":60}""");
        await p.Exito($$"""RenombrarMesa {"MesaId":"{{mesa}}","NuevoNombre":"Jardín 1"}""");
        await p.Exito($$"""ActualizarCapacidadMesa {"MesaId":"{{mesa}}","Capacidad":6}""");

        salon = await p.Exito("ListarSalon");
        Assert.Equal(["Salón", "Terraza", "Jardín", "Barra"], salon.EnumerateArray().Select(a => a.GetProperty("Nombre").GetString()));
        var jardin = Area(salon, "Jardín");
        Assert.Equal("🌳", jardin.GetProperty("Icono").GetString());
        var j1 = jardin.GetProperty("Mesas")[0];
        // PosicionX shows the move to 50, while PosicionPredeterminadaX still holds the creation
        // value 10.
        Assert.Equal(("Jardín 1", 6, 50d, 10d), (j1.GetProperty("Nombre").GetString(), j1.GetProperty("Capacidad").GetInt32(),
            j1.GetProperty("PosicionX").GetDouble(), j1.GetProperty("PosicionPredeterminadaX").GetDouble()));

        // La distribución guardada es la que se restaura.
        Assert.Equal(1, (await p.Exito($$"""RestaurarDistribucionPredeterminada {"AreaServicioId":"{{patio}}"}""")).GetInt32());
        // With no layout saved yet, the restore above answered 1 for this area's single table and
        // put it back at its creation X of 10.
        Assert.Equal(10d, Area(await p.Exito("ListarSalon"), "Jardín").GetProperty("Mesas")[0].GetProperty("PosicionX").GetDouble());
        await p.Exito($$"""MoverMesa {"MesaId":"{{mesa}}","PosicionX":70,"PosicionY":80}""");
        // Saving makes the current 70 by 80 the new default, so the restore that follows leaves X
        // at 70.
        await p.Exito($$"""GuardarDistribucionPredeterminada {"AreaServicioId":"{{patio}}"}""");
        await p.Exito($$"""RestaurarDistribucionPredeterminada {"AreaServicioId":"{{patio}}"}""");
        Assert.Equal(70d, Area(await p.Exito("ListarSalon"), "Jardín").GetProperty("Mesas")[0].GetProperty("PosicionX").GetDouble());

        // Un área con mesas activas no se elimina; una mesa con cuenta abierta tampoco.
        await p.Falla($$"""EliminarArea {"AreaServicioId":"{{patio}}"}""", "POS.AREA_CON_MESAS");
        // An open account on the table occupies it, which blocks deleting the table until the
        // account is removed.
        var cuenta = (await p.Exito($$"""AbrirCuenta {"MesaId":"{{mesa}}"}""")).GetString();
        await p.Falla($$"""EliminarMesa {"MesaId":"{{mesa}}"}""", "POS.MESA_OCUPADA");
        await p.Exito($$"""EliminarCuenta {"CuentaId":"{{cuenta}}"}""");
        await p.Exito($$"""EliminarMesa {"MesaId":"{{mesa}}"}""");
        // Only after its last table is gone can the area be deleted, leaving three areas again.
        await p.Exito($$"""EliminarArea {"AreaServicioId":"{{patio}}"}""");
        Assert.Equal(3, (await p.Exito("ListarSalon")).GetArrayLength());
        // A deleted table can no longer take an account.
        await p.Falla($$"""AbrirCuenta {"MesaId":"{{mesa}}"}""", "POS.MESA_NO_ENCONTRADA");
    }

    [Fact]
    public async Task Una_cuenta_toma_productos_del_catalogo_y_sus_totales_llevan_iva_impuestos_adicionales_descuento_y_servicio()
    {
        var (p, _) = await ConSucursalAsync();
        await using var _p = p;
        var casado = await Producto(p, "CAS", "Casado", 4000);
        var cerveza = await Producto(p, "CER", "Cerveza", 1000);
        // A 10 % percentage tax on the beer, charged on top of IVA; the discounted totals below
        // show it follows the beer's discounted price.
        await p.Exito($$"""AgregarImpuestoAdicionalProducto {"ProductoId":"{{cerveza}}","Codigo":"SelectivoConsumo","TipoCalculo":"Porcentual","Valor":10}""");
        // Water is created without the 10 % service charge.
        var agua = await Producto(p, "AGU", "Agua", 500, servicio: false);
        // First table of the seeded Salón area.
        var mesa = Id(Area(await p.Exito("ListarSalon"), "Salón").GetProperty("Mesas")[0]);

        var cuenta = (await p.Exito($$"""AbrirCuenta {"MesaId":"{{mesa}}"}""")).GetString()!;
        var lineaCasado = await Agregar(p, cuenta, casado);
        // With stacking allowed, the second add returns the first line's id and leaves that line
        // at quantity 2.
        Assert.Equal(lineaCasado, await Agregar(p, cuenta, casado)); // se apila sobre la misma línea
        await Agregar(p, cuenta, cerveza, 2);
        var lineaAgua = await Agregar(p, cuenta, agua);
        // Inactivating the water keeps the line already on the account, which still counts in the
        // totals, but blocks adding it again.
        await p.Exito($$"""InactivarProducto {"ProductoId":"{{agua}}"}""");
        await p.Falla($$"""AgregarLinea {"CuentaId":"{{cuenta}}","ProductoVentaId":"{{agua}}","Cantidad":1,"PermitirApilar":true}""", "POS.PRODUCTO_NO_DISPONIBLE");

        // 2 casados 8000 + 2 cervezas 2000 (+10 % selectivo) + agua 500 sin servicio.
        var t = await Totales(p, cuenta);
        // Subtotal 8000 + 2000 + 500 = 10500; IVA 13 % of 10500 = 1365; selective tax 10 % of 2000
        // = 200; service 10 % of 10000, water excluded, = 1000; grand total 10500 + 1365 + 200 +
        // 1000 = 13065.
        Assert.Equal((10500m, 1365m, 200m, 1000m, 13065m),
            (Monto(t, "SubTotal"), Monto(t, "SumaIva"), Monto(t, "SumaImpuestosAdicionales"), Monto(t, "SumaServicio"), Monto(t, "GranTotal")));
        // Lines keep the order they were added in: stacked casados, beers, water.
        Assert.Equal([2m, 2m, 1m], t.GetProperty("Lineas").EnumerateArray().Select(l => l.GetProperty("Cantidad").GetDecimal()));

        await p.Exito($$"""AplicarDescuentoGlobal {"CuentaId":"{{cuenta}}","Porcentaje":10}""");
        t = await Totales(p, cuenta);
        // After 10 % off the discount is 1050, and service is 10 % of 9000 = 900. IVA is 13 % of
        // 9450 = 1228.5, and the selective tax falls to 180. Total: 9450 + 1228.5 + 180 + 900 =
        // 11758.5.
        Assert.Equal((1050m, 900m, 11758.5m), (Monto(t, "SumaDescuentos"), Monto(t, "SumaServicio"), Monto(t, "GranTotal")));
        // A percentage and an amount in one request are refused as ambiguous.
        await p.Falla($$$"""AplicarDescuentoGlobal {"CuentaId":"{{{cuenta}}}","Porcentaje":10,"Monto":{"Monto":5,"Moneda":"CRC"}}""", "POS.DESCUENTO_AMBIGUO");
        // A null percentage with no amount clears the global discount.
        await p.Exito($$"""AplicarDescuentoGlobal {"CuentaId":"{{cuenta}}","Porcentaje":null}""");

        // Cambios de una línea: cantidad, nombre, precio con IVA, descuento propio, servicio propio; anular otra.
        await p.Exito($$"""ModificarCantidad {"CuentaId":"{{cuenta}}","LineaId":"{{lineaCasado}}","NuevaCantidad":3}""");
        await p.Exito($$"""RenombrarLinea {"CuentaId":"{{cuenta}}","LineaId":"{{lineaCasado}}","NuevoNombre":"Casado de pollo"}""");
        // The new price is given with IVA included: 5650 / 1.13 gives the 5000 base price checked
        // below.
        await p.Exito($$$"""ModificarPrecioLinea {"CuentaId":"{{{cuenta}}}","LineaId":"{{{lineaCasado}}}","NuevoPrecioConIva":{"Monto":5650,"Moneda":"CRC"}}""");
        await p.Exito($$"""AplicarDescuentoLinea {"CuentaId":"{{cuenta}}","LineaId":"{{lineaCasado}}","Porcentaje":50}""");
        // Turns service off for this line only; the beers keep theirs.
        await p.Exito($$"""AplicarServicioLinea {"CuentaId":"{{cuenta}}","LineaId":"{{lineaCasado}}","AplicaServicio":false}""");
        await p.Exito($$"""AnularLinea {"CuentaId":"{{cuenta}}","LineaId":"{{lineaAgua}}"}""");
        // A second annulment of the same line fails.
        await p.Falla($$"""AnularLinea {"CuentaId":"{{cuenta}}","LineaId":"{{lineaAgua}}"}""", "POS.LINEA_ANULADA");
        // Quantity zero is rejected, and the casado line stays at 3.
        await p.Falla($$"""ModificarCantidad {"CuentaId":"{{cuenta}}","LineaId":"{{lineaCasado}}","NuevaCantidad":0}""", "POS.CANTIDAD_INVALIDA");
        t = await Totales(p, cuenta);
        var lineaT = t.GetProperty("Lineas")[0];
        Assert.Equal(("Casado de pollo", 5000m, 5650m), (lineaT.GetProperty("NombreProducto").GetString(),
            lineaT.GetProperty("PrecioBase").GetProperty("Monto").GetDecimal(), lineaT.GetProperty("PrecioVenta").GetDecimal()));
        // The annulled water line no longer appears among the lines, leaving casado and beers.
        Assert.Equal(2, t.GetProperty("Lineas").GetArrayLength());
        // Casado: 15000 - 50 % = 7500, IVA 975, sin servicio; cervezas: 2000 + IVA 260 + 200 servicio + 200 selectivo.
        Assert.Equal((200m, 11135m), (Monto(t, "SumaServicio"), Monto(t, "GranTotal")));
        // Turning service off for the whole account also drops the beers' 200.
        await p.Exito($$"""AplicarServicioGlobal {"CuentaId":"{{cuenta}}","AplicaServicio":false}""");
        Assert.Equal(0m, Monto(await Totales(p, cuenta), "SumaServicio"));

        var cliente = "01JD00000000000000000000C1";
        // The surrounding spaces are trimmed: the listing below shows Alias as Ventana.
        await p.Exito($$"""EstablecerAliasCuenta {"CuentaId":"{{cuenta}}","Alias":" Ventana "}""");
        await p.Exito($$"""AsignarCliente {"CuentaId":"{{cuenta}}","ClienteId":"{{cliente}}"}""");
        // A second open account with no table and only a custom name, which the listing must keep
        // apart from the table's account.
        await p.Exito("""AbrirCuenta {"Nombre":"Para llevar"}""");
        var abiertas = await p.Exito("ListarCuentasAbiertas");
        var deMesa = abiertas.EnumerateArray().Single(c => c.GetProperty("Id").GetString() == cuenta);
        // The listing's GranTotal 10935 is 11135 minus the 200 of service removed by the global
        // switch.
        Assert.Equal((mesa, "Ventana", cliente, 10935m), (deMesa.GetProperty("MesaId").GetString(), deMesa.GetProperty("Alias").GetString(),
            deMesa.GetProperty("ClienteId").GetString(), deMesa.GetProperty("GranTotal").GetDecimal()));
        Assert.Equal("Para llevar", abiertas.EnumerateArray().Single(c => c.GetProperty("Id").GetString() != cuenta).GetProperty("NombrePersonalizado").GetString());
    }

    [Fact]
    public async Task Una_cuenta_se_divide_en_subcuentas_y_se_anula_o_elimina_con_ellas()
    {
        var (p, _) = await ConSucursalAsync();
        await using var _p = p;
        var casado = await Producto(p, "CAS", "Casado", 4000);
        var cerveza = await Producto(p, "CER", "Cerveza", 1000);
        var cuenta = (await p.Exito("""AbrirCuenta {"Nombre":"Mesa larga"}""")).GetString()!;
        var lineaCasado = await Agregar(p, cuenta, casado, 3);
        var lineaCerveza = await Agregar(p, cuenta, cerveza, 2);

        var ana = (await p.Exito($$"""GenerarSubcuenta {"CuentaPadreId":"{{cuenta}}","Nombre":"Ana"}""")).GetString()!;
        var luis = (await p.Exito($$"""GenerarSubcuenta {"CuentaPadreId":"{{cuenta}}","Nombre":"Luis"}""")).GetString()!;
        // A subaccount cannot have subaccounts of its own.
        await p.Falla($$"""GenerarSubcuenta {"CuentaPadreId":"{{ana}}"}""", "POS.SUBCUENTA_DE_SUBCUENTA");
        // Splitting 1 of the 3 casados leaves 2 on the original line and returns the id of a new
        // line holding 1.
        var separada = (await p.Exito($$"""DividirLinea {"CuentaId":"{{cuenta}}","LineaId":"{{lineaCasado}}","CantidadASeparar":1}""")).GetString()!;
        // Asking to separate both remaining casados from the line is refused.
        await p.Falla($$"""DividirLinea {"CuentaId":"{{cuenta}}","LineaId":"{{lineaCasado}}","CantidadASeparar":2}""", "POS.DIVISION_INVALIDA");
        await p.Exito($$"""MoverLinea {"CuentaOrigenId":"{{cuenta}}","CuentaDestinoId":"{{ana}}","LineaId":"{{separada}}"}""");
        // One batch moves the beers and the remaining casados to Luis, leaving the parent with no
        // lines.
        await p.Exito($$"""MoverLineas {"Movimientos":[{"CuentaOrigenId":"{{cuenta}}","CuentaDestinoId":"{{luis}}","LineaId":"{{lineaCerveza}}"},{"CuentaOrigenId":"{{cuenta}}","CuentaDestinoId":"{{luis}}","LineaId":"{{lineaCasado}}"}]}""");
        // Un lote con un movimiento imposible no mueve nada.
        await p.Falla($$"""MoverLineas {"Movimientos":[{"CuentaOrigenId":"{{luis}}","CuentaDestinoId":"{{ana}}","LineaId":"{{lineaCerveza}}"},{"CuentaOrigenId":"{{luis}}","CuentaDestinoId":"{{ana}}","LineaId":"{{separada}}"}]}""", "POS.LINEA_NO_ENCONTRADA");

        var cantidades = (await p.Exito("ListarCuentasAbiertas")).EnumerateArray()
            .ToDictionary(c => c.GetProperty("Id").GetString()!, c => c.GetProperty("GranTotal").GetDecimal());
        // The parent is at 0. Ana holds 1 casado: 4000 + IVA 520 + service 400 = 4920. Luis holds
        // 2 casados (9040 + 800) and 2 beers (2260 + 200), 12300 in all. Ana's total also proves
        // the failed batch moved no beer to her.
        Assert.Equal((0m, 4520m + 400m, 9040m + 800m + 2260m + 200m), (cantidades[cuenta], cantidades[ana], cantidades[luis]));

        // The parent cannot be annulled while its subaccounts are open.
        await p.Falla($$"""AnularCuenta {"CuentaId":"{{cuenta}}"}""", "POS.SUBCUENTAS_ABIERTAS");
        // Annulling Ana closes her account to new lines.
        await p.Exito($$"""AnularCuenta {"CuentaId":"{{ana}}"}""");
        await p.Falla($$"""AgregarLinea {"CuentaId":"{{ana}}","ProductoVentaId":"{{casado}}","Cantidad":1,"PermitirApilar":true}""", "POS.CUENTA_NO_ABIERTA");
        // Deleting the parent succeeds with Luis still open and removes Luis too, as the empty
        // listing and the not-found totals show.
        await p.Exito($$"""EliminarCuenta {"CuentaId":"{{cuenta}}"}""");
        Assert.Equal(0, (await p.Exito("ListarCuentasAbiertas")).GetArrayLength());
        await p.Falla($$"""ObtenerTotalesCuenta {"CuentaId":"{{luis}}"}""", "POS.CUENTA_NO_ENCONTRADA");
    }

    /// <summary>
    /// Builds one payment object; MontoEquivalente is added only when a colón equivalent is given,
    /// so Pago("Efectivo", 10, "USD", 5000) pays 10 USD worth 5000 CRC.
    /// </summary>
    private static string Pago(string medio, decimal monto, string moneda = "CRC", decimal? equivalenteCrc = null) =>
        $$"""{"MedioPago":"{{medio}}","Monto":{"Monto":{{monto}},"Moneda":"{{moneda}}"}{{(equivalenteCrc is { } e ? $",\"MontoEquivalente\":{{\"Monto\":{e},\"Moneda\":\"CRC\"}}" : "")}}}""";

    /// <summary>
    /// With no payments Pagos is an empty array, which the charging test expects to fail with
    /// POS.SIN_PAGOS.
    /// </summary>
    private static string Cobrar(string cuenta, params string[] pagos) => $$"""CobrarCuenta {"CuentaId":"{{cuenta}}","Pagos":[{{string.Join(",", pagos)}}]}""";

    [Fact]
    public async Task Cobrar_en_colones_y_dolares_registra_el_10_en_caja_y_reabrir_lo_anula()
    {
        var (p, sucursal) = await ConSucursalAsync();
        await using var _p = p;
        var caja = (await p.Exito($$"""CrearCaja {"SucursalId":"{{sucursal}}","Nombre":"Caja 1"}""")).GetString()!;
        // The register must be selected in the session before a shift can be opened and charges
        // recorded against it.
        await p.Exito($$"""SeleccionarCaja {"CajaId":"{{caja}}"}""");
        var casado = await Producto(p, "CAS", "Casado", 4000);
        var cerveza = await Producto(p, "CER", "Cerveza", 1000);
        var agua = await Producto(p, "AGU", "Agua", 500, servicio: false);
        var mesa = Id(Area(await p.Exito("ListarSalon"), "Salón").GetProperty("Mesas")[0]);
        var cuenta = (await p.Exito($$"""AbrirCuenta {"MesaId":"{{mesa}}"}""")).GetString()!;
        await Agregar(p, cuenta, casado, 2);
        var lineaCerveza = await Agregar(p, cuenta, cerveza, 2);
        await Agregar(p, cuenta, agua);
        // The discount is set on the parent before the beers move to Ana; Ana's total below shows
        // she does not inherit it.
        await p.Exito($$"""AplicarDescuentoGlobal {"CuentaId":"{{cuenta}}","Porcentaje":10}""");
        var ana = (await p.Exito($$"""GenerarSubcuenta {"CuentaPadreId":"{{cuenta}}","Nombre":"Ana"}""")).GetString()!;
        await p.Exito($$"""MoverLinea {"CuentaOrigenId":"{{cuenta}}","CuentaDestinoId":"{{ana}}","LineaId":"{{lineaCerveza}}"}""");
        var cliente = (await p.Exito("""CrearCliente {"Identificacion":{"Tipo":"Fisica","Numero":"114520789"},"NombreLegal":"Ana Rojas"}""")).GetString()!;
        await p.Exito($$"""AsignarCliente {"CuentaId":"{{ana}}","ClienteId":"{{cliente}}"}""");

        // Charging needs an open shift on the selected register.
        await p.Falla(Cobrar(ana, Pago("Efectivo", 5000)), "POS.SIN_TURNO_ABIERTO");
        // Opens the shift with a 50000 colón float and no dollars; the expected cash below builds
        // on this fund.
        var turno = (await p.Exito($$$"""AbrirTurno {"CajaId":"{{{caja}}}","FondoInicialCrc":{"Monto":50000,"Moneda":"CRC"},"FondoInicialUsd":{"Monto":0,"Moneda":"USD"}}""")).GetString()!;
        await p.Falla(Cobrar(ana), "POS.SIN_PAGOS");
        // 2000 is below Ana's 2460.
        await p.Falla(Cobrar(ana, Pago("Efectivo", 2000)), "POS.PAGO_INSUFICIENTE");
        // A dollar payment without a colón equivalent is refused.
        await p.Falla(Cobrar(ana, Pago("Efectivo", 10, "USD")), "POS.PAGO_SIN_EQUIVALENTE");

        // Ana: 2 cervezas sin el descuento de la madre: 2000 + IVA 260 + servicio 200 + ... = 2460; paga con tarjeta.
        var cobroAna = await p.Exito(Cobrar(ana, Pago("Tarjeta", 2460)));
        // Ana's 200 of service, paid by card, reappears below as the card service liability.
        Assert.Equal((2460m, 200m), (cobroAna.GetProperty("Totales").GetProperty("GranTotal").GetDecimal(), cobroAna.GetProperty("Totales").GetProperty("SumaServicio").GetDecimal()));
        // La madre: 8500 - 10 % = 7650, IVA 994.5, servicio 720 (el agua no lleva) = 9364.5; 5000 colones y 10 dólares.
        var cobro = await p.Exito(Cobrar(cuenta, Pago("Efectivo", 5000), Pago("Efectivo", 10, "USD", 5000)));
        // Tendered 5000 + 5000 equivalent = 10000 against 9364.5 leaves 635.5 in change.
        Assert.Equal((9364.5m, 635.5m), (cobro.GetProperty("Totales").GetProperty("GranTotal").GetDecimal(), cobro.GetProperty("Vuelto").GetProperty("Monto").GetDecimal()));
        // A charged account is closed to new lines.
        await p.Falla($$"""AgregarLinea {"CuentaId":"{{cuenta}}","ProductoVentaId":"{{casado}}","Cantidad":1,"PermitirApilar":false}""", "POS.CUENTA_NO_ABIERTA");

        // Caja: los pasivos del 10 % por bolsa, y el efectivo esperado con los pagos en su moneda.
        var desglose = await p.Exito($$"""ObtenerDesgloseCierre {"TurnoCajaId":"{{turno}}"}""");
        // Cash service 720 comes from the parent and card service 200 from Ana; TotalCobrado 12460
        // = 2460 + 10000, the tendered amounts in colones.
        Assert.Equal((720m, 200m, 12460m), (MontoDe(desglose, "PendienteServicio10Efectivo"), MontoDe(desglose, "PendienteServicio10Tarjeta"), MontoDe(desglose, "TotalCobrado")));
        var esperado = await p.Exito($$"""ObtenerEsperado {"TurnoCajaId":"{{turno}}"}""");
        // Expected colones 55000 = 50000 float + 5000 tendered; the 10 dollars are counted in
        // their own currency.
        Assert.Equal((55000m, 10m), (MontoDe(esperado, "EfectivoCrc"), MontoDe(esperado, "EfectivoUsd")));
        // The charge of Ana's subaccount is listed as an order of the client assigned to it.
        Assert.Equal(ana, (await p.Exito($$"""ListarPedidosCliente {"ClienteId":"{{cliente}}"}"""))[0].GetProperty("CuentaId").GetString());

        // Reabrir anula sus pagos y sus pasivos; con la cuenta abierta el turno no cierra.
        var reapertura = await p.Exito($$"""ReabrirCuenta {"CuentaId":"{{cuenta}}"}""");
        // TotalAnulado 10000 is the colón value of both parent payments: 5000 in cash plus the
        // 5000 equivalent of the dollars.
        Assert.Equal(10000m, reapertura.GetProperty("TotalAnulado").GetProperty("Monto").GetDecimal());
        // The account is open again, so a second reopen fails.
        await p.Falla($$"""ReabrirCuenta {"CuentaId":"{{cuenta}}"}""", "POS.CUENTA_NO_CERRADA");
        desglose = await p.Exito($$"""ObtenerDesgloseCierre {"TurnoCajaId":"{{turno}}"}""");
        // Only Ana's card charge remains: cash service 0, card service 200, total 2460.
        Assert.Equal((0m, 200m, 2460m), (MontoDe(desglose, "PendienteServicio10Efectivo"), MontoDe(desglose, "PendienteServicio10Tarjeta"), MontoDe(desglose, "TotalCobrado")));
        // Expected cash falls back to the 50000 float.
        Assert.Equal(50000m, MontoDe(await p.Exito($$"""ObtenerEsperado {"TurnoCajaId":"{{turno}}"}"""), "EfectivoCrc"));
        var cerrar = $$$"""CerrarTurno {"TurnoCajaId":"{{{turno}}}","EfectivoContadoCrc":{"Monto":50000,"Moneda":"CRC"},"EfectivoContadoUsd":{"Monto":0,"Moneda":"USD"},"FondoSiguienteTurnoCrc":{"Monto":0,"Moneda":"CRC"},"FondoSiguienteTurnoUsd":{"Monto":0,"Moneda":"USD"}}""";
        // Closing is refused while the reopened account is still open.
        await p.Falla(cerrar, "CAJA.CUENTAS_ABIERTAS_PENDIENTES");
        // Charging it again by card lets the shift close.
        await p.Exito(Cobrar(cuenta, Pago("Tarjeta", 9364.5m)));
        await p.Exito(cerrar);
        // Una cuenta cobrada en un turno ya cerrado no se reabre desde el POS.
        await p.Falla($$"""ReabrirCuenta {"CuentaId":"{{cuenta}}"}""", "POS.TURNO_DISTINTO");
    }

    /// <summary>
    /// Reads the Monto of a money field in a cash-register response.
    /// </summary>
    private static decimal MontoDe(JsonElement dto, string campo) => dto.GetProperty(campo).GetProperty("Monto").GetDecimal();
}
