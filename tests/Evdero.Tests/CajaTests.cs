/*
 * Integration tests for the cash-register module that send text commands (a command name, then a
 * JSON body) to a test program and check either the JSON result or the expected error code. Each
 * test first sets up an owner session with a branch and a register selected, then opens shifts,
 * records movements, charges, service-charge payouts and SINPE transfers. Some tests also read the
 * database directly through a scoped CajaDbContext. Fields for branch and register start as fixed
 * ids and are replaced by the real ids after setup, so the command builders must run after
 * IniciarEnCajaAsync.
 */
using System.Text.Json;
using Evdero.Caja.Domain;
using Evdero.Caja.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Tests;

/// <summary>Caja: turnos, movimientos, SINPE entrantes, 10 % de servicio, esperado, desglose y cierre.</summary>
public sealed class CajaTests
{
    private const string Tenant = "01JD0000000000000000000001";
    /// <summary>
    /// Not const because IniciarEnCajaAsync overwrites it with the created branch id; the guard
    /// test keeps this initial value.
    /// </summary>
    private string _sucursal = "01JD00000000000000000000A1";
    private string _caja = "01JD00000000000000000000C1";
    private const string Cuenta = "01JD00000000000000000000K1";

    /// <summary>
    /// In the $$ raw strings, double braces interpolate and single braces stay literal JSON, so
    /// Crc(500) yields {"Monto":500,"Moneda":"CRC"}.
    /// </summary>
    private static string Crc(decimal monto) => $$"""{"Monto":{{monto}},"Moneda":"CRC"}""";

    private static string Usd(decimal monto) => $$"""{"Monto":{{monto}},"Moneda":"USD"}""";

    /// <summary>
    /// The USD opening fund defaults to zero, so Abrir(50000) opens with 50000 CRC and 0 USD on the
    /// selected register.
    /// </summary>
    private string Abrir(decimal crc, decimal usd = 0) =>
        $$"""AbrirTurno {"CajaId":"{{_caja}}","FondoInicialCrc":{{Crc(crc)}},"FondoInicialUsd":{{Usd(usd)}}}""";

    /// <summary>
    /// The counted and next-shift USD amounts are always zero here; only the CRC amounts vary.
    /// </summary>
    private static string Cerrar(string turno, decimal contadoCrc, decimal siguienteCrc = 0, string? autoriza = null) =>
        $$"""CerrarTurno {"TurnoCajaId":"{{turno}}","EfectivoContadoCrc":{{Crc(contadoCrc)}},"EfectivoContadoUsd":{{Usd(0)}},"FondoSiguienteTurnoCrc":{{Crc(siguienteCrc)}},"FondoSiguienteTurnoUsd":{{Usd(0)}}{{Autoriza(autoriza)}}}""";

    /// <summary>
    /// Returns an empty string when there is no authorizer, so the field is left out of the JSON
    /// instead of being sent as null; the leading comma lets it follow the last property.
    /// </summary>
    private static string Autoriza(string? usuario) => usuario is null ? "" : $",\"UsuarioAutorizaId\":\"{usuario}\"";

    private static string Movimiento(string turno, string tipo, decimal crc, string? autoriza = null) =>
        $$"""RegistrarMovimiento {"TurnoCajaId":"{{turno}}","Tipo":"{{tipo}}","Monto":{{Crc(crc)}},"Motivo":"Prueba"{{Autoriza(autoriza)}}}""";

    /// <summary>
    /// The fixed provider reference is what makes repeated calls idempotent in the SINPE test.
    /// </summary>
    private string Sinpe(string referencia, decimal monto, string telefono = "88887777") =>
        $$"""RegistrarSinpeEntrante {"TenantId":"{{Tenant}}","SucursalId":"{{_sucursal}}","Monto":{{monto}},"Telefono":"{{telefono}}","ReferenciaProveedor":"{{referencia}}","TextoCrudo":"Recibio {{monto}}","FechaRecibido":"2026-12-10T18:00:00Z"}""";

    /// <summary>
    /// The 1000 CRC service charge is split across a 6000 cash and 4000 card payment, which yields
    /// the 600/400 shares checked later.
    /// </summary>
    private string Cobro(string turno) =>
        $$"""RegistrarCobro {"TenantId":"{{Tenant}}","SucursalId":"{{_sucursal}}","TurnoCajaId":"{{turno}}","CuentaId":"{{Cuenta}}","TotalServicio10":{{Crc(1000)}},"Pagos":[{"Medio":"Efectivo","MontoEquivalente":{{Crc(6000)}}},{"Medio":"Tarjeta","MontoEquivalente":{{Crc(4000)}}}],"FechaCobro":"2026-12-10T12:00:00Z"}""";

    private static decimal Monto(JsonElement dinero) => dinero.GetProperty("Monto").GetDecimal();

    /// <summary>El programa con el propietario en sesion y una sucursal y una caja nuevas seleccionadas.</summary>
    private async Task<ProgramaDePrueba> IniciarEnCajaAsync()
    {
        var p = await ProgramaDePrueba.IniciarAsync();
        await p.Exito($$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"ana.rojas@example.com","NombreCompleto":"Ana Rojas","Pin":"1234"}""");
        // Created ids replace the placeholder fields so that later builders such as Abrir and
        // Sinpe target real rows.
        _sucursal = (await p.Exito("""CrearSucursal {"Nombre":"Central"}""")).GetString()!;
        _caja = (await p.Exito($$"""CrearCaja {"SucursalId":"{{_sucursal}}","Nombre":"Caja 1"}""")).GetString()!;
        await p.Exito($$"""ActualizarSucursal {"SucursalId":"{{_sucursal}}"}""");
        await p.Exito($$"""SeleccionarCaja {"CajaId":"{{_caja}}"}""");
        return p;
    }

    /// <summary>
    /// Each call opens its own DI scope so the scoped DbContext is fresh and disposed after the
    /// query, seeing what the commands already saved.
    /// </summary>
    private static async Task<T> EnBase<T>(ProgramaDePrueba p, Func<CajaDbContext, Task<T>> consulta)
    {
        using var alcance = p.Servicios.CreateScope();
        return await consulta(alcance.ServiceProvider.GetRequiredService<CajaDbContext>());
    }

    [Fact]
    public async Task Las_migraciones_cuadran_con_el_modelo_y_TurnosCaja_queda_replicada()
    {
        await using var p = await IniciarEnCajaAsync();
        await p.Exito(Abrir(50000));

        // No pending model changes means the applied migrations match the current EF model.
        Assert.False(await EnBase(p, db => Task.FromResult(db.Database.HasPendingModelChanges())));
        // SqlQueryRaw<int> maps a scalar result through a column named Value, hence the alias; the
        // count must be positive once a shift has been written.
        var cambios = await EnBase(p, db => db.Database
            .SqlQueryRaw<int>("SELECT count(*) AS Value FROM crsql_changes WHERE \"table\" = 'TurnosCaja'").SingleAsync());
        Assert.True(cambios > 0);
    }

    [Fact]
    public async Task Un_turno_se_abre_una_vez_se_cierra_se_reabre_y_el_siguiente_hereda_el_fondo()
    {
        await using var p = await IniciarEnCajaAsync();
        var turno = (await p.Exito(Abrir(50000))).GetString()!;
        // Opening a second shift on a register that already has one open is rejected.
        await p.Falla(Abrir(50000), "CAJA.TURNO_YA_ABIERTO");
        Assert.Equal(turno, (await p.Exito("ObtenerTurnoActual")).GetProperty("Id").GetString());

        await p.Exito(Cerrar(turno, 50000, siguienteCrc: 20000));
        await p.Falla(Cerrar(turno, 50000), "CAJA.TURNO_YA_CERRADO");
        // Reopening without a Motivo is rejected; with one it succeeds and the state becomes
        // Reabierto.
        await p.Falla($$"""ReabrirTurno {"TurnoCajaId":"{{turno}}"}""", "CAJA.MOTIVO_OBLIGATORIO");
        await p.Exito($$"""ReabrirTurno {"TurnoCajaId":"{{turno}}","Motivo":"Falto un cobro"}""");
        Assert.Equal("Reabierto", (await p.Exito("ObtenerTurnoActual")).GetProperty("Estado").GetString());
        await p.Exito(Cerrar(turno, 50000, siguienteCrc: 20000));

        var siguiente = (await p.Exito(Abrir(25000))).GetString()!;
        // Once a newer shift is open on the same register, the closed one can no longer be
        // reopened.
        await p.Falla($$"""ReabrirTurno {"TurnoCajaId":"{{turno}}","Motivo":"Otro"}""", "CAJA.CAJA_OCUPADA");

        var turnos = (await p.Exito("ListarTurnos {}")).EnumerateArray().ToList();
        // Listing returns the newest shift first.
        Assert.Equal([siguiente, turno], turnos.Select(t => t.GetProperty("Id").GetString()));
        Assert.EndsWith("-02", turnos[0].GetProperty("NumeroTurno").GetString());
        // The expected fund comes from the 20000 left for the next shift, not the 25000 declared;
        // because they differ, ConformeApertura is false.
        Assert.Equal(20000, Monto(turnos[0].GetProperty("FondoTeoricoEsperadoCrc")));
        Assert.False(turnos[0].GetProperty("ConformeApertura").GetBoolean());
    }

    [Fact]
    public async Task Un_movimiento_sobre_el_umbral_exige_un_autorizador_con_permiso()
    {
        await using var p = await IniciarEnCajaAsync();
        var luis = (await p.Exito("""CrearUsuario {"NombreUsuario":"luis","NombreCompleto":"Luis Mora","Pin":"5678","NivelAutoridad":2}""")).GetString()!;
        var turno = (await p.Exito(Abrir(50000))).GetString()!;

        // A 5000 Salida goes through without an authorizer, while a 30000 BankDrop needs one.
        await p.Exito(Movimiento(turno, "Salida", 5000));
        await p.Falla(Movimiento(turno, "BankDrop", 30000), "CAJA.REQUIERE_AUTORIZACION");
        // Luis, with authority level 2 and no extra permission, cannot authorize the movement.
        await p.Falla(Movimiento(turno, "BankDrop", 30000, autoriza: luis), "CAJA.AUTORIZADOR_SIN_PERMISO");
        // Supervisor authorization returns an id that is then passed as UsuarioAutorizaId.
        var supervisora = (await p.Exito($$"""AutorizarSupervisor {"TenantId":"{{Tenant}}","NombreUsuario":"ana.rojas","Pin":"1234","CodigoPermiso":"CAJA.AUTORIZAR_MOVIMIENTO"}""")).GetString()!;
        await p.Exito(Movimiento(turno, "BankDrop", 30000, autoriza: supervisora));
        await p.Falla(Movimiento(turno, "Entrada", 0), "CAJA.MONTO_INVALIDO");

        var movimientos = (await p.Exito($$"""ListarMovimientos {"TurnoCajaId":"{{turno}}"}""")).EnumerateArray().ToList();
        Assert.Equal([null, supervisora], movimientos.Select(m => m.GetProperty("UsuarioAutorizaId").GetString()));

        // Counting 15000 matches 50000 − 5000 − 30000, so the close needs no authorizer.
        await p.Exito(Cerrar(turno, 15000));
        await p.Falla(Movimiento(turno, "Salida", 100), "CAJA.TURNO_YA_CERRADO");

        var norte = (await p.Exito("""CrearSucursal {"Nombre":"Norte"}""")).GetString()!;
        await p.Exito($$"""ActualizarSucursal {"SucursalId":"{{norte}}"}""");
        // After switching the session to another branch, the same shift is treated as belonging to
        // someone else.
        await p.Falla($$"""ListarMovimientos {"TurnoCajaId":"{{turno}}"}""", "CAJA.RECURSO_AJENO");
    }

    [Fact]
    public async Task La_guardia_exige_sesion_sucursal_caja_y_permiso()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();
        await p.Falla(Abrir(1000), "CAJA.SIN_SESION");
        await p.Exito($$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"ana.rojas@example.com","NombreCompleto":"Ana Rojas","Pin":"1234"}""");
        await p.Falla(Abrir(1000), "CAJA.SIN_SUCURSAL");
        await p.Exito($$"""ActualizarSucursal {"SucursalId":"{{_sucursal}}"}""");
        // With a branch but no register selected, reading the current shift fails.
        await p.Falla("ObtenerTurnoActual", "CAJA.SIN_CAJA");

        var luis = (await p.Exito("""CrearUsuario {"NombreUsuario":"luis","NombreCompleto":"Luis Mora","Pin":"5678","NivelAutoridad":2}""")).GetString();
        // The test relies on the id built here from the permission code matching the stored
        // permission's id.
        var verEsperado = Administracion.Domain.Permiso.Crear("CAJA.VER_ESPERADO", "-", "-").Valor!.Id;
        await p.Exito($$"""AsignarPermisosUsuario {"UsuarioId":"{{luis}}","PermisoIds":["{{verEsperado}}"],"NombreRolPersonalizado":"Cajero"}""");
        await p.Exito($$"""AutenticarUsuario {"TenantId":"{{Tenant}}","NombreUsuario":"luis","Pin":"5678"}""");
        await p.Exito($$"""ActualizarSucursal {"SucursalId":"{{_sucursal}}"}""");
        // Luis holds only CAJA.VER_ESPERADO, so he cannot open a shift but can list shifts.
        await p.Falla(Abrir(1000), "CAJA.PERMISO_DENEGADO");
        await p.Exito("ListarTurnos {}");
    }

    [Fact]
    public async Task El_10_por_ciento_se_reparte_por_bolsa_con_su_plazo_se_liquida_y_se_revierte()
    {
        await using var p = await IniciarEnCajaAsync();
        var turno = (await p.Exito(Abrir(50000))).GetString()!;

        // The first charge creates one liability per payment bag (2); repeating the same account
        // creates none (0).
        Assert.Equal(2, (await p.Exito(Cobro(turno))).GetInt32());
        Assert.Equal(0, (await p.Exito(Cobro(turno))).GetInt32());
        var pasivos = await EnBase(p, db => db.PasivosServicio10.ToListAsync());
        var efectivo = Assert.Single(pasivos, x => x.Bolsa == BolsaServicio10.Efectivo);
        var tarjeta = Assert.Single(pasivos, x => x.Bolsa == BolsaServicio10.Tarjeta);
        // Cash share is 1000 × 6000/10000 = 600, due eight days after the charge; card share is
        // 400, due one month after.
        Assert.Equal((600m, new DateTimeOffset(2026, 12, 18, 12, 0, 0, TimeSpan.Zero)), (efectivo.Monto.Monto, efectivo.FechaLimiteLiquidacion));
        Assert.Equal((400m, new DateTimeOffset(2027, 1, 10, 12, 0, 0, TimeSpan.Zero)), (tarjeta.Monto.Monto, tarjeta.FechaLimiteLiquidacion));

        var liquidacion = await p.Exito($$"""LiquidarServicio10 {"TurnoCajaId":"{{turno}}","Bolsa":"Efectivo"}""");
        // Paying out the cash bag settles its single 600 liability and leaves card 400 pending.
        Assert.Equal((1, 600m), (liquidacion.GetProperty("Liquidados").GetInt32(), Monto(liquidacion.GetProperty("Total"))));
        var desglose = await p.Exito($$"""ObtenerDesgloseCierre {"TurnoCajaId":"{{turno}}"}""");
        Assert.Equal((0m, 400m), (Monto(desglose.GetProperty("PendienteServicio10Efectivo")), Monto(desglose.GetProperty("PendienteServicio10Tarjeta"))));

        // Reverting the charge touches the one remaining liability, so the card balance at close
        // is 0.
        Assert.Equal(1, (await p.Exito($$"""RevertirCobro {"TenantId":"{{Tenant}}","CuentaId":"{{Cuenta}}"}""")).GetInt32());
        var cierre = await p.Exito(Cerrar(turno, 50000));
        Assert.Equal(0m, Monto(cierre.GetProperty("SaldoServicio10Tarjeta")));

        var norte = (await p.Exito("""CrearSucursal {"Nombre":"Norte"}""")).GetString()!;
        await p.Exito($$"""ActualizarSucursal {"SucursalId":"{{norte}}"}""");
        await p.Falla($$"""LiquidarServicio10 {"TurnoCajaId":"{{turno}}","Bolsa":"Tarjeta"}""", "CAJA.RECURSO_AJENO");
    }

    [Fact]
    public async Task El_esperado_y_el_desglose_cuadran_y_el_cierre_ciego_guarda_la_diferencia()
    {
        await using var p = await IniciarEnCajaAsync();
        var turno = (await p.Exito(Abrir(50000, 100))).GetString()!;
        var supervisora = (await p.Exito($$"""AutorizarSupervisor {"TenantId":"{{Tenant}}","NombreUsuario":"ana.rojas","Pin":"1234","CodigoPermiso":"CAJA.AUTORIZAR_MOVIMIENTO"}""")).GetString()!;
        await p.Exito(Movimiento(turno, "Entrada", 10000));
        await p.Exito(Movimiento(turno, "SafeDrop", 25000, autoriza: supervisora));
        await p.Exito(Movimiento(turno, "TipOut", 3000));

        var esperado = await p.Exito($$"""ObtenerEsperado {"TurnoCajaId":"{{turno}}"}""");
        // Expected cash is 50000 + 10000 − 25000 − 3000 = 32000 CRC; USD stays at the 100 opening
        // fund.
        Assert.Equal((32000m, 100m), (Monto(esperado.GetProperty("EfectivoCrc")), Monto(esperado.GetProperty("EfectivoUsd"))));

        var d = await p.Exito($$"""ObtenerDesgloseCierre {"TurnoCajaId":"{{turno}}"}""");
        Assert.Equal(Monto(d.GetProperty("EfectivoEsperado").GetProperty("Crc")),
            Monto(d.GetProperty("FondoInicial")) + Monto(d.GetProperty("AportesCrc")) - Monto(d.GetProperty("ExtraccionesCrc")));
        Assert.True(d.GetProperty("TieneMontos").GetBoolean());
        // An id that is not a shift id yields TURNO_NO_ENCONTRADO.
        await p.Falla($$"""ObtenerDesgloseCierre {"TurnoCajaId":"{{Cuenta}}"}""", "CAJA.TURNO_NO_ENCONTRADO");

        // Counting 31500 against 32000 leaves a −500 difference, which needs an authorizer before
        // the close is accepted.
        await p.Falla(Cerrar(turno, 31500), "CAJA.REQUIERE_AUTORIZACION");
        var cierre = await p.Exito(Cerrar(turno, 31500, autoriza: supervisora));
        Assert.Equal(-500m, Monto(cierre.GetProperty("DiferenciaCrc")));
        var arqueo = await EnBase(p, db => db.Arqueos.SingleAsync());
        // The count is blind by default, and the record keeps the expected 32000 beside it.
        Assert.Equal((ModoConteo.Ciego, 32000m), (arqueo.ModoConteo, arqueo.EfectivoEsperadoCrc.Monto));
    }

    [Fact]
    public async Task El_conteo_es_abierto_cuando_la_sucursal_desactiva_el_arqueo_ciego()
    {
        await using var p = await IniciarEnCajaAsync();
        var turno = (await p.Exito(Abrir(50000))).GetString()!;
        // Setting CAJA.ARQUEO_CIEGO to false for this branch switches the next count to open mode.
        await p.Exito($$"""EstablecerValor {"Clave":"CAJA.ARQUEO_CIEGO","ValorSerializado":"false","SucursalId":"{{_sucursal}}"}""");

        await p.Exito(Cerrar(turno, 50000));
        Assert.Equal(ModoConteo.Abierto, (await EnBase(p, db => db.Arqueos.SingleAsync())).ModoConteo);
    }

    [Fact]
    public async Task Un_SINPE_se_registra_una_vez_por_referencia_y_no_se_asigna_mas_de_lo_que_queda()
    {
        await using var p = await IniciarEnCajaAsync();
        var sinpe = (await p.Exito(Sinpe("REF-1", 15000))).GetString()!;
        // A repeated provider reference returns the existing SINPE id instead of creating a second
        // one.
        Assert.Equal(sinpe, (await p.Exito(Sinpe("REF-1", 15000))).GetString());
        // A blank phone number is rejected.
        await p.Falla(Sinpe("REF-2", 500, telefono: " "), "CAJA.TELEFONO_OBLIGATORIO");

        string Asignar(decimal monto, string id) => $$"""AsignarSinpesACuenta {"Asignaciones":[{"SinpeEntranteId":"{{id}}","Monto":{{monto}}}]}""";
        await p.Exito(Asignar(10000, sinpe));
        // After assigning 10000 of 15000, only 5000 remains, so 6000 is refused.
        await p.Falla(Asignar(6000, sinpe), "CAJA.MONTO_EXCEDE_DISPONIBLE");
        // Passing the account id as a SINPE id yields SINPE_NO_ENCONTRADO.
        await p.Falla(Asignar(100, Cuenta), "CAJA.SINPE_NO_ENCONTRADO");
        var listado = Assert.Single((await p.Exito("ListarSinpesEntrantes {}")).EnumerateArray());
        Assert.Equal(("ParcialmenteAsignado", 5000m), (listado.GetProperty("Estado").GetString(), Monto(listado.GetProperty("MontoDisponible"))));

        // Assigning the remaining 5000 moves the state from ParcialmenteAsignado to Asignado.
        await p.Exito(Asignar(5000, sinpe));
        Assert.Equal("Asignado", (await p.Exito("ListarSinpesEntrantes {}"))[0].GetProperty("Estado").GetString());
    }
}
