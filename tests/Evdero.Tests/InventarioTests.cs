/*
 * Tests for the inventory catalogue: categories, subcategories, products, combos, catalogue
 * listings and CABYS lookups. Each test drives a fresh program through text commands of the form
 * `Name {json}`. `Exito` returns the command's JSON value and `Falla` expects a given error code.
 * Ids returned by the create commands are fed into later commands, so each test is an ordered
 * script in which later steps depend on the state left by earlier ones.
 */
using System.Text.Json;

namespace Evdero.Tests;

/// <summary>Inventario: categorias, subcategorias, productos y combos, listados del catalogo y consulta CABYS.</summary>
public sealed class InventarioTests
{
    /// <summary>
    /// Fixed tenant id shared by every test in this class; each test starts its own program, so the
    /// shared id does not carry data between tests.
    /// </summary>
    private const string Tenant = "01JD0000000000000000000006";

    /// <summary>
    /// Creating the first owner also leaves a session open. The tests never call
    /// `AutenticarUsuario` before catalogue commands, and the permission test shows those commands
    /// fail with SIN_SESION before this step.
    /// </summary>
    private static async Task<ProgramaDePrueba> IniciarComoPropietarioAsync()
    {
        var p = await ProgramaDePrueba.IniciarAsync();
        // With `$$` raw strings, only `{{ }}` interpolates, so the single braces of the JSON stay
        // literal.
        await p.Exito($$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"dueno@example.com","NombreCompleto":"Dueño del Local","Pin":"1234"}""");
        return p;
    }

    /// <summary>
    /// Create commands return the new id as a JSON string, so the value is read as text; the `!`
    /// assumes the string is never null.
    /// </summary>
    private static string Id(JsonElement valor) => valor.GetString()!;

    /// <summary>
    /// Yields JSON `null` for an absent id, or the id in quotes, with no escaping. This works
    /// because ids here are plain ULID strings, so an optional category or subcategory can be
    /// inlined straight into `CrearProducto`.
    /// </summary>
    private static string Json(string? id) => id is null ? "null" : $"\"{id}\"";

    private static async Task<string> Categoria(ProgramaDePrueba p, string nombre, int orden) =>
        Id(await p.Exito($$"""CrearCategoria {"Nombre":"{{nombre}}","Orden":{{orden}}}"""));

    private static async Task<string> Subcategoria(ProgramaDePrueba p, string categoriaId, string nombre, int orden) =>
        Id(await p.Exito($$"""CrearSubcategoria {"CategoriaId":"{{categoriaId}}","Nombre":"{{nombre}}","Orden":{{orden}}}"""));

    /// <summary>Un producto gravado al 13 % (o con la tarifa y tasa dadas), con lo demas en <paramref name="extra"/>.</summary>
    private static string CrearProducto(string codigo, string nombre, int precio, string? categoriaId = null,
        string? subcategoriaId = null, string extra = "", string tarifa = "TarifaGeneral", int tasa = 13) =>
        $$"""CrearProducto {"Codigo":"{{codigo}}","Nombre":"{{nombre}}","CategoriaId":{{Json(categoriaId)}},"SubcategoriaId":{{Json(subcategoriaId)}},"CodigoCabys":"2391100000100","CodigoTarifaIva":"{{tarifa}}","TasaIva":{{tasa}},"UnidadMedidaFiscal":"Unid","PrecioBase":{"Monto":{{precio}},"Moneda":"CRC"},"AplicaServicio10":true,"UnidadVenta":"Unidad"{{extra}}}""";

    /// <summary>
    /// Creates a product with the default 13 % tariff and returns its id. `extra` is pasted just
    /// before the closing brace of the JSON object, so it must begin with a comma (see the combo
    /// test).
    /// </summary>
    private static async Task<string> Producto(ProgramaDePrueba p, string codigo, string nombre, int precio,
        string? categoriaId = null, string? subcategoriaId = null, string extra = "") =>
        Id(await p.Exito(CrearProducto(codigo, nombre, precio, categoriaId, subcategoriaId, extra)));

    /// <summary>
    /// Keeps the order of the listing, so `Assert.Equal` on the result checks both the names and
    /// their sort order.
    /// </summary>
    private static string[] Nombres(JsonElement lista) => [.. lista.EnumerateArray().Select(e => e.GetProperty("Nombre").GetString()!)];

    [Fact]
    public async Task Las_categorias_se_crean_renombran_mueven_y_solo_se_eliminan_vacias()
    {
        await using var p = await IniciarComoPropietarioAsync();
        var bebidas = await Categoria(p, "Bebidas", 1);
        var comidas = await Categoria(p, "Comidas", 2);
        // Passes the name with surrounding spaces, so the duplicate check must compare trimmed
        // names for this to collide with "Bebidas".
        await p.Falla("""CrearCategoria {"Nombre":" Bebidas ","Orden":3}""", "INVENTARIO.CATEGORIA_DUPLICADA");
        // A name made only of spaces counts as empty, not as a duplicate.
        await p.Falla("""CrearCategoria {"Nombre":"  ","Orden":3}""", "INVENTARIO.CATEGORIA_NOMBRE_VACIO");

        await p.Exito($$"""EditarCategoria {"CategoriaId":"{{bebidas}}","Nombre":"Bebidas frias"}""");
        // Renaming also runs the duplicate check: "Comidas" cannot take the name just given to the
        // other category.
        await p.Falla($$"""EditarCategoria {"CategoriaId":"{{comidas}}","Nombre":"Bebidas frias"}""", "INVENTARIO.CATEGORIA_DUPLICADA");
        // The categories start at orders 1 and 2, so moving "Comidas" up puts it first, as the
        // next assertion checks together with the rename.
        await p.Exito($$"""MoverCategoria {"CategoriaId":"{{comidas}}","HaciaArriba":true}""");
        Assert.Equal(["Comidas", "Bebidas frias"], Nombres(await p.Exito("ListarCategorias")));

        var sub = await Subcategoria(p, bebidas, "Gaseosas", 1);
        // A category with a subcategory cannot be deleted, and one with a product cannot either;
        // each block is checked separately.
        await p.Falla($$"""EliminarCategoria {"CategoriaId":"{{bebidas}}"}""", "INVENTARIO.CATEGORIA_TIENE_SUBCATEGORIAS");
        await Producto(p, "CAS", "Casado con pollo", 3500, comidas);
        await p.Falla($$"""EliminarCategoria {"CategoriaId":"{{comidas}}"}""", "INVENTARIO.CATEGORIA_TIENE_PRODUCTOS");

        // Once its only subcategory is gone, "Bebidas frias" has no children left and can be
        // deleted.
        await p.Exito($$"""EliminarSubcategoria {"SubcategoriaId":"{{sub}}"}""");
        await p.Exito($$"""EliminarCategoria {"CategoriaId":"{{bebidas}}"}""");
        Assert.Equal(["Comidas"], Nombres(await p.Exito("ListarCategorias")));
    }

    [Fact]
    public async Task Las_subcategorias_se_crean_renombran_mueven_dentro_de_su_categoria_y_solo_se_eliminan_sin_productos()
    {
        await using var p = await IniciarComoPropietarioAsync();
        var bebidas = await Categoria(p, "Bebidas", 1);
        var calientes = await Subcategoria(p, bebidas, "Calientes", 1);
        var frias = await Subcategoria(p, bebidas, "Frias", 2);
        // Duplicates are checked within a category: "Frias" already exists under "Bebidas".
        await p.Falla($$"""CrearSubcategoria {"CategoriaId":"{{bebidas}}","Nombre":"Frias","Orden":3}""", "INVENTARIO.SUBCATEGORIA_DUPLICADA");
        // This id matches no category, so the parent is checked before the subcategory is created.
        await p.Falla("""CrearSubcategoria {"CategoriaId":"01JD0000000000000000000099","Nombre":"Otras","Orden":1}""", "INVENTARIO.CATEGORIA_NO_ENCONTRADA");

        await p.Exito($$"""EditarSubcategoria {"SubcategoriaId":"{{frias}}","Nombre":"Heladas"}""");
        // `frias` is now "Heladas"; renaming it to its sibling's name is rejected.
        await p.Falla($$"""EditarSubcategoria {"SubcategoriaId":"{{frias}}","Nombre":"Calientes"}""", "INVENTARIO.SUBCATEGORIA_DUPLICADA");
        // Moving "Heladas" up from order 2 places it before "Calientes".
        await p.Exito($$"""MoverSubcategoria {"SubcategoriaId":"{{frias}}","HaciaArriba":true}""");
        var lista = await p.Exito("ListarSubcategorias");
        Assert.Equal(["Heladas", "Calientes"], Nombres(lista));
        // Every listed subcategory carries its parent's id.
        Assert.All(lista.EnumerateArray(), s => Assert.Equal(bebidas, s.GetProperty("CategoriaId").GetString()));

        // A product assigned to "Calientes" blocks deletion of that subcategory, while the empty
        // "Heladas" is deleted.
        await Producto(p, "CAF", "Cafe negro", 1000, bebidas, calientes);
        await p.Falla($$"""EliminarSubcategoria {"SubcategoriaId":"{{calientes}}"}""", "INVENTARIO.SUBCATEGORIA_TIENE_PRODUCTOS");
        await p.Exito($$"""EliminarSubcategoria {"SubcategoriaId":"{{frias}}"}""");
        Assert.Equal(["Calientes"], Nombres(await p.Exito("ListarSubcategorias")));
    }

    [Fact]
    public async Task Un_combo_se_arma_con_productos_activos_y_un_componente_no_se_elimina()
    {
        await using var p = await IniciarComoPropietarioAsync();
        var cafe = await Producto(p, "CAF", "Cafe negro", 1000);
        var pan = await Producto(p, "PAN", "Pan casero", 500);
        // `$$$` is needed because the JSON ends in `}}]`, which under `$$` would close an
        // interpolation. The fragment starts with a comma because `CrearProducto` appends it
        // inside the object. Coffee is a required component; bread is optional and adds 200 to the
        // price.
        var componentes = $$$""","EsCombo":true,"Componentes":[{"ProductoComponenteId":"{{{cafe}}}","EsObligatorio":true,"GrupoSeleccion":"Bebida"},{"ProductoComponenteId":"{{{pan}}}","EsObligatorio":false,"GrupoSeleccion":"Pan","PrecioAdicional":{"Monto":200,"Moneda":"CRC"}}]""";
        var combo = await Producto(p, "DES", "Desayuno tico", 2500, extra: componentes);
        // Product codes are unique: "CAF" is taken by the coffee.
        await p.Falla(CrearProducto("CAF", "Otro cafe", 900), "INVENTARIO.CODIGO_DUPLICADO");
        // The same components with `EsCombo` set to false are rejected, so components require the
        // combo flag.
        await p.Falla(CrearProducto("DE2", "Desayuno simple", 2000, extra: componentes.Replace("\"EsCombo\":true", "\"EsCombo\":false")), "INVENTARIO.NO_ES_COMBO");

        await p.Exito($$"""InactivarProducto {"ProductoId":"{{pan}}"}""");
        // Inactivating twice fails instead of being a no-op; reactivation below behaves the same
        // way.
        await p.Falla($$"""InactivarProducto {"ProductoId":"{{pan}}"}""", "INVENTARIO.PRODUCTO_YA_INACTIVO");
        // While the bread is inactive, a new combo that lists it fails as if the component did not
        // exist.
        await p.Falla(CrearProducto("DE2", "Desayuno doble", 4000, extra: componentes), "INVENTARIO.COMPONENTE_NO_ENCONTRADO");
        await p.Exito($$"""ReactivarProducto {"ProductoId":"{{pan}}"}""");
        await p.Falla($$"""ReactivarProducto {"ProductoId":"{{pan}}"}""", "INVENTARIO.PRODUCTO_YA_ACTIVO");

        // A product used by a combo cannot be deleted until the combo itself is gone, as the next
        // two steps show.
        await p.Falla($$"""EliminarProducto {"ProductoId":"{{cafe}}"}""", "INVENTARIO.PRODUCTO_ES_COMPONENTE_DE_COMBO");
        await p.Exito($$"""EliminarProducto {"ProductoId":"{{combo}}"}""");
        await p.Exito($$"""EliminarProducto {"ProductoId":"{{cafe}}"}""");
        // An empty search text lists every remaining product. Only the reactivated bread is left
        // after both deletions.
        Assert.Equal(["Pan casero"], Nombres(await p.Exito("""ListarProductosCatalogo {"Texto":""}""")));
    }

    [Fact]
    public async Task Un_producto_se_actualiza_cambia_su_precio_y_suma_impuestos_adicionales()
    {
        await using var p = await IniciarComoPropietarioAsync();
        var bebidas = await Categoria(p, "Bebidas", 1);
        var comidas = await Categoria(p, "Comidas", 2);
        var calientes = await Subcategoria(p, bebidas, "Calientes", 1);
        var cafe = await Producto(p, "CAF", "Cafe negro", 1000, bebidas);
        // Every field is fixed except the category, tariff and rate, so each call below isolates
        // one rule. The subcategory is always "Calientes", which belongs to "Bebidas".
        string Actualizar(string categoria, string tarifa, int tasa) =>
            $$"""ActualizarProducto {"ProductoId":"{{cafe}}","Codigo":"CAF","Nombre":"Cafe chorreado","CategoriaId":"{{categoria}}","SubcategoriaId":"{{calientes}}","CodigoCabys":"2391100000200","CodigoTarifaIva":"{{tarifa}}","TasaIva":{{tasa}},"UnidadMedidaFiscal":"Unid","PrecioBase":{"Monto":1100,"Moneda":"CRC"},"CostoDirecto":300,"CostoIndirecto":100,"MargenGanancia":40,"UnidadVenta":"Porcion","EsEntradaPorDefecto":false,"AplicaEnvioACocina":true,"TiempoPreparacion":"00:05:00"}""";

        // The rate 1 is valid here, so the only fault is that "Calientes" does not belong to
        // "Comidas".
        await p.Falla(Actualizar(comidas, "TarifaReducida1", 1), "INVENTARIO.SUBCATEGORIA_NO_PERTENECE");
        // "TarifaReducida1" with rate 13 is rejected, and the same tariff with rate 1 is accepted
        // on the next line, so tariff and rate must agree.
        await p.Falla(Actualizar(bebidas, "TarifaReducida1", 13), "INVENTARIO.TASA_INCOHERENTE");
        await p.Exito(Actualizar(bebidas, "TarifaReducida1", 1));
        // The search matches the new name, and `[0]` takes the first listed element.
        var editado = (await p.Exito("""ListarProductosCatalogo {"Texto":"chorreado"}"""))[0];
        Assert.Equal("Calientes", editado.GetProperty("NombreSubcategoria").GetString());
        Assert.Equal("TarifaReducida1", editado.GetProperty("CodigoTarifaIva").GetString());
        Assert.Equal("Porcion", editado.GetProperty("UnidadVenta").GetString());

        await p.Exito($$$"""ActualizarPrecioBase {"ProductoId":"{{{cafe}}}","NuevoPrecioBase":{"Monto":1500,"Moneda":"CRC"}}""");
        // After the rejected -1, the price read back is still the 1500 set just before.
        await p.Falla($$$"""ActualizarPrecioBase {"ProductoId":"{{{cafe}}}","NuevoPrecioBase":{"Monto":-1,"Moneda":"CRC"}}""", "INVENTARIO.PRECIO_NEGATIVO");
        Assert.Equal(1500m, (await p.Exito("""ListarProductosCatalogo {"Texto":"CAF"}"""))[0].GetProperty("PrecioBase").GetProperty("Monto").GetDecimal());

        var impuesto = $$"""AgregarImpuestoAdicionalProducto {"ProductoId":"{{cafe}}","Codigo":"SelectivoConsumo","TipoCalculo":"Porcentual","Valor":10}""";
        await p.Exito(impuesto);
        // The same tax code cannot be added twice to one product.
        await p.Falla(impuesto, "INVENTARIO.IMPUESTO_ADICIONAL_DUPLICADO");
        // The second `Replace` turns `"Valor":10}` into `"Valor":0}`, and a new tax code avoids
        // the duplicate rule. A zero value is rejected on its own.
        await p.Falla(impuesto.Replace("SelectivoConsumo", "ProductosTabaco").Replace("10}", "0}"), "INVENTARIO.IMPUESTO_ADICIONAL_VALOR_INVALIDO");
    }

    [Fact]
    public async Task El_catalogo_se_filtra_y_busca_y_los_vendibles_traen_su_precio_con_iva()
    {
        await using var p = await IniciarComoPropietarioAsync();
        var bebidas = await Categoria(p, "Bebidas", 1);
        var comidas = await Categoria(p, "Comidas", 2);
        var calientes = await Subcategoria(p, bebidas, "Calientes", 1);
        await Producto(p, "CAF", "Cafe negro", 1000, bebidas, calientes);
        var te = await Producto(p, "TE", "Te frio", 800, bebidas);
        // Built with `CrearProducto` directly to choose the reduced tariff at rate 1; its id is
        // not needed.
        await p.Exito(CrearProducto("PAN", "Pan casero", 500, comidas, tarifa: "TarifaReducida1", tasa: 1));

        // The lowercase "cafe" matches "Cafe negro" and nothing else, so the match ignores case
        // and searches names.
        var cafe = Assert.Single((await p.Exito("""ListarProductosCatalogo {"Texto":"cafe"}""")).EnumerateArray());
        Assert.Equal("Bebidas", cafe.GetProperty("NombreCategoria").GetString());
        Assert.Equal("Calientes", cafe.GetProperty("NombreSubcategoria").GetString());
        // Both products in "Bebidas" are listed, with or without a subcategory, and an empty text
        // does not filter.
        Assert.Equal(2, (await p.Exito($$"""ListarProductosCatalogo {"Texto":"","CategoriaId":"{{bebidas}}"}""")).GetArrayLength());
        Assert.Equal(["Cafe negro"], Nombres(await p.Exito($$"""ListarProductosCatalogo {"CategoriaId":"{{bebidas}}","SubcategoriaId":"{{calientes}}"}""")));

        // The inactive tea must not appear among sellable products.
        await p.Exito($$"""InactivarProducto {"ProductoId":"{{te}}"}""");
        var vendibles = (await p.Exito("ListarProductosVendibles {}")).EnumerateArray()
            .ToDictionary(v => v.GetProperty("Codigo").GetString()!, v => v.GetProperty("PrecioConIva").GetDecimal());
        // The IVA price is the base plus its rate: 1000 × 1.13 = 1130 and 500 × 1.01 = 505. The 10
        // % service charge the products carry is not included, and the inactive "TE" is absent.
        Assert.Equal(new Dictionary<string, decimal> { ["CAF"] = 1130m, ["PAN"] = 505m }, vendibles);
        Assert.Equal(["Pan casero"], Nombres(await p.Exito($$"""ListarProductosVendibles {"CategoriaId":"{{comidas}}"}""")));
    }

    [Fact]
    public async Task BuscarCabys_encuentra_codigos_en_el_servidor_de_Hacienda_y_avisa_cuando_no_responde()
    {
        // Not `await using`, because the servers are disposed mid-test to simulate an outage.
        var servidores = await ServidoresDePrueba.IniciarAsync();
        await using var p = await IniciarComoPropietarioAsync();
        // Points the CABYS lookup for this tenant at the test server instead of the default
        // address.
        await p.Exito($$"""EstablecerValorDelSistema {"TenantId":"{{Tenant}}","Clave":"INVENTARIO.URL_API_CABYS","ValorSerializado":"{{servidores.Url}}/fe/cabys"}""");

        var cafe = Assert.Single((await p.Exito("""BuscarCabys {"Termino":"café molido"}""")).EnumerateArray());
        Assert.Equal("2391100000200", cafe.GetProperty("Codigo").GetString());
        // The test server's entry for ground coffee reports a tax of 1.
        Assert.Equal(1m, cafe.GetProperty("Impuesto").GetDecimal());
        // A term with no matches gives an empty array, not an error.
        Assert.Equal(0, (await p.Exito("""BuscarCabys {"Termino":"tornillos"}""")).GetArrayLength());
        await p.Falla("""BuscarCabys {"Termino":"  "}""", "INVENTARIO.CABYS_TERMINO_VACIO");

        await servidores.DisposeAsync();
        // With the server gone, the lookup fails with its own "not available" code.
        await p.Falla("""BuscarCabys {"Termino":"cafe"}""", "INVENTARIO.CABYS_NO_DISPONIBLE");
    }

    [Fact]
    public async Task Sin_sesion_o_sin_permiso_el_catalogo_se_rechaza()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();
        // Catalogue commands check the session before anything else. CABYS uses a separate code.
        await p.Falla("ListarCategorias", "INVENTARIO.SIN_SESION");
        await p.Falla("""CrearCategoria {"Nombre":"Bebidas","Orden":1}""", "INVENTARIO.SIN_SESION");
        await p.Falla("""BuscarCabys {"Termino":"cafe"}""", "INVENTARIO.CABYS_SIN_SESION");

        await p.Exito($$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"dueno@example.com","NombreCompleto":"Dueño del Local","Pin":"1234"}""");
        var mesero = Id(await p.Exito("""CrearUsuario {"NombreUsuario":"mesero","NombreCompleto":"Mesero de Turno","Pin":"4321","NivelAutoridad":5}"""));
        // Builds the permission in-process only to read its `Id`. The assignment below succeeds
        // only if that id matches the one the program holds for this permission code.
        var crearProducto = Administracion.Domain.Permiso.Crear("INVENTARIO.CREAR_PRODUCTO", "-", "-").Valor!.Id;
        // The waiter receives only the create-product permission.
        await p.Exito($$"""AsignarPermisosUsuario {"UsuarioId":"{{mesero}}","PermisoIds":["{{crearProducto}}"],"NombreRolPersonalizado":"Mesero"}""");
        await p.Exito("CerrarSesion");
        await p.Exito($$"""AutenticarUsuario {"TenantId":"{{Tenant}}","NombreUsuario":"mesero","Pin":"4321"}""");
        // As the waiter, creating a category is denied while creating a product succeeds. Listing
        // sellable products works with no further permission in this setup.
        await p.Falla("""CrearCategoria {"Nombre":"Bebidas","Orden":1}""", "INVENTARIO.PERMISO_DENEGADO");
        await p.Exito(CrearProducto("CAF", "Cafe negro", 1000));
        Assert.Equal(["Cafe negro"], Nombres(await p.Exito("ListarProductosVendibles {}")));
    }
}
