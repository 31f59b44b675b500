/*
 * Handles splitting a point-of-sale bill: it creates a subaccount under an open parent, moves one
 * or many lines between accounts, and splits a line by quantity. Each handler first authorizes
 * "POS.DIVIDIR_CUENTA". It then loads accounts through BuscadorCuentas, scoped to the authorized
 * operator, and checks that they are open before calling the domain method. GuardarCambiosAsync
 * runs only after every step succeeds, and any failed Result returns early without saving. Only
 * subaccount creation calls AgregarAsync; the other handlers change loaded accounts and then save.
 */
using ByteAether.Ulid;
using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Features.DividirCuenta;

public sealed class DividirCuentaHandler
{
    private readonly GuardiaPos _guardia;
    private readonly BuscadorCuentas _buscador;
    private readonly ICuentaRepository _cuentas;

    public DividirCuentaHandler(GuardiaPos guardia, BuscadorCuentas buscador, ICuentaRepository cuentas)
    {
        _guardia = guardia;
        _buscador = buscador;
        _cuentas = cuentas;
    }

    /// <summary>
    /// The child copies the parent's table and takes the tenant, branch and user from the operator.
    /// A null Nombre stays null because of the ?. before Trim.
    /// </summary>
    public async Task<Result<Ulid>> Handle(GenerarSubcuentaCommand comando, CancellationToken ct)
    {
        var autorizado = await _guardia.AutorizarAsync("POS.DIVIDIR_CUENTA", ct);
        if (autorizado.EsFallido) return Result.Fallido<Ulid>(autorizado.Error!);
        var padre = await _buscador.ObtenerDeSucursalAsync(autorizado.Valor, comando.CuentaPadreId, ct);
        if (padre.EsFallido) return Result.Fallido<Ulid>(padre.Error!);
        var abierta = padre.Valor.ExigirAbierta();
        if (abierta.EsFallido) return Result.Fallido<Ulid>(abierta.Error!);
        // A parent that has its own CuentaPadreId is already a subaccount, so rejecting it keeps
        // nesting to one level.
        if (padre.Valor.CuentaPadreId is not null)
            return Result.Fallido<Ulid>("POS.SUBCUENTA_DE_SUBCUENTA", "Una subcuenta no puede tener sus propias subcuentas.");
        var op = autorizado.Valor;
        var subcuenta = Cuenta.Abrir(
            op.TenantId, op.SucursalId, padre.Valor.MesaId,
            comando.Nombre?.Trim(), op.UsuarioId, cuentaPadreId: padre.Valor.Id);
        // The returned Id is read from the in-memory subaccount after it is saved.
        await _cuentas.AgregarAsync(subcuenta, ct);
        await _cuentas.GuardarCambiosAsync(ct);
        return Result.Exitoso(subcuenta.Id);
    }

    /// <summary>
    /// Both accounts are loaded and checked as open before the line is looked up, and it is looked
    /// up only in the origin. Errors from ExigirAbierta and MoverLineaHacia are returned unchanged
    /// because they are already non-generic Results.
    /// </summary>
    public async Task<Result> Handle(MoverLineaCommand comando, CancellationToken ct)
    {
        var autorizado = await _guardia.AutorizarAsync("POS.DIVIDIR_CUENTA", ct);
        if (autorizado.EsFallido) return Result.Fallido(autorizado.Error!);
        var origen = await _buscador.ObtenerDeSucursalAsync(autorizado.Valor, comando.CuentaOrigenId, ct);
        if (origen.EsFallido) return Result.Fallido(origen.Error!);
        var destino = await _buscador.ObtenerDeSucursalAsync(autorizado.Valor, comando.CuentaDestinoId, ct);
        if (destino.EsFallido) return Result.Fallido(destino.Error!);
        var origenAbierta = origen.Valor.ExigirAbierta();
        if (origenAbierta.EsFallido) return origenAbierta;
        var destinoAbierta = destino.Valor.ExigirAbierta();
        if (destinoAbierta.EsFallido) return destinoAbierta;
        var linea = origen.Valor.ObtenerLinea(comando.LineaId);
        if (linea.EsFallido) return Result.Fallido(linea.Error!);
        var movida = origen.Valor.MoverLineaHacia(linea.Valor, destino.Valor);
        if (movida.EsFallido) return movida;
        await _cuentas.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }

    public async Task<Result> Handle(MoverLineasCommand comando, CancellationToken ct)
    {
        var autorizado = await _guardia.AutorizarAsync("POS.DIVIDIR_CUENTA", ct);
        if (autorizado.EsFallido) return Result.Fallido(autorizado.Error!);

        // Cache de cuentas cargadas en este batch — evitamos cargar la misma cuenta dos veces si aparece como origen o destino en varios movimientos.
        var cuentasCargadas = new Dictionary<Ulid, Cuenta>();
        // Only accounts that load and pass the open check go into the cache. For example, the
        // moves A→B then A→C fetch A once, giving three lookups instead of four.
        async Task<Result<Cuenta>> CargarCuenta(Ulid cuentaId)
        {
            if (cuentasCargadas.TryGetValue(cuentaId, out var enCache)) return Result.Exitoso(enCache);
            var cuenta = await _buscador.ObtenerDeSucursalAsync(autorizado.Valor, cuentaId, ct);
            if (cuenta.EsFallido) return cuenta;
            var abierta = cuenta.Valor.ExigirAbierta();
            if (abierta.EsFallido) return Result.Fallido<Cuenta>(abierta.Error!);
            cuentasCargadas[cuentaId] = cuenta.Valor;
            return cuenta;
        }

        // Fail-fast: cualquier error aborta sin llamar GuardarCambiosAsync — las mutaciones en memoria no se persisten.
        foreach (var movimiento in comando.Movimientos)
        {
            // Because cached instances are reused, later movements see earlier ones. A line moved
            // to B can then be moved from B to C in the same batch.
            var origen = await CargarCuenta(movimiento.CuentaOrigenId);
            if (origen.EsFallido) return Result.Fallido(origen.Error!);
            var destino = await CargarCuenta(movimiento.CuentaDestinoId);
            if (destino.EsFallido) return Result.Fallido(destino.Error!);
            var linea = origen.Valor.ObtenerLinea(movimiento.LineaId);
            if (linea.EsFallido) return Result.Fallido(linea.Error!);
            var movida = origen.Valor.MoverLineaHacia(linea.Valor, destino.Valor);
            if (movida.EsFallido) return movida;
        }

        // An empty Movimientos list still needs authorization and reaches this save with nothing
        // changed.
        await _cuentas.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }

    public async Task<Result<Ulid>> Handle(DividirLineaCommand comando, CancellationToken ct)
    {
        var autorizado = await _guardia.AutorizarAsync("POS.DIVIDIR_CUENTA", ct);
        if (autorizado.EsFallido) return Result.Fallido<Ulid>(autorizado.Error!);
        var cuenta = await _buscador.ObtenerDeSucursalAsync(autorizado.Valor, comando.CuentaId, ct);
        if (cuenta.EsFallido) return Result.Fallido<Ulid>(cuenta.Error!);
        var cuentaAbierta = cuenta.Valor.ExigirAbierta();
        if (cuentaAbierta.EsFallido) return Result.Fallido<Ulid>(cuentaAbierta.Error!);
        var linea = cuenta.Valor.ObtenerLinea(comando.LineaId);
        if (linea.EsFallido) return Result.Fallido<Ulid>(linea.Error!);
        // DividirLinea returns the new line split off from the original, and its Id becomes this
        // handler's result.
        var nueva = cuenta.Valor.DividirLinea(linea.Valor, comando.CantidadASeparar);
        if (nueva.EsFallido) return Result.Fallido<Ulid>(nueva.Error!);
        await _cuentas.GuardarCambiosAsync(ct);
        return Result.Exitoso(nueva.Valor.Id);
    }
}
