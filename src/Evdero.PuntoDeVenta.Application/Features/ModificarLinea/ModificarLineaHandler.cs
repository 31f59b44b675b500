/*
 * Handles three edits to a line of a POS account: quantity, name and price. All three go through
 * one pipeline in Ejecutar. That pipeline authorizes a permission, loads the account within the
 * operator's branch, requires the account to be open, finds the line, applies the edit and saves.
 * The first failing step returns its error, and GuardarCambiosAsync is never reached. Quantity and
 * name changes require the same permission, "POS.AGREGAR_ITEM", while price changes require
 * "POS.MODIFICAR_PRECIO".
 */
using ByteAether.Ulid;
using Evdero.PuntoDeVenta.Application.Configuracion;
using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.PuntoDeVenta.Application.Features.ModificarLinea;

/// <summary>Casos de uso de modificación de líneas de una cuenta del POS.</summary>
public sealed class ModificarLineaHandler
{
    private readonly GuardiaPos guardia;
    private readonly BuscadorCuentas buscador;
    private readonly ICuentaRepository cuentas;
    private readonly IProveedorConfiguracion configuracion;

    public ModificarLineaHandler(
        GuardiaPos guardia,
        BuscadorCuentas buscador,
        ICuentaRepository cuentas,
        IProveedorConfiguracion configuracion)
    {
        this.guardia = guardia;
        this.buscador = buscador;
        this.cuentas = cuentas;
        this.configuracion = configuracion;
    }

    public Task<Result> Handle(ModificarCantidadCommand comando, CancellationToken ct) =>
        Ejecutar("POS.AGREGAR_ITEM", comando.CuentaId, comando.LineaId,
            (linea, _) => linea.CambiarCantidad(comando.NuevaCantidad), ct);

    public Task<Result> Handle(RenombrarLineaCommand comando, CancellationToken ct) =>
        Ejecutar("POS.AGREGAR_ITEM", comando.CuentaId, comando.LineaId,
            (linea, _) => linea.CambiarNombre(comando.NuevoNombre), ct);

    /// <summary>
    /// The incoming price includes VAT. It is turned back into a base price using the line's own
    /// VAT rate and the configured decimal places. The currency comes from the command, not from
    /// the line.
    /// </summary>
    public Task<Result> Handle(ModificarPrecioLineaCommand comando, CancellationToken ct) =>
        Ejecutar("POS.MODIFICAR_PRECIO", comando.CuentaId, comando.LineaId, (linea, operador) =>
        {
            // Configuration is read on each call for the authorized operator's tenant and branch,
            // so base-price rounding can differ between branches.
            int decimalesPrecio = configuracion
                .Obtener<ConfiguracionPos>(new ContextoConfiguracion(operador.TenantId, operador.SucursalId))
                .DecimalesPrecioBase;
            decimal precioBase = CalculadoraPrecios.PrecioBaseDesdePrecioVenta(
                comando.NuevoPrecioConIva.Monto, linea.TasaIva, decimalesPrecio);
            return linea.CambiarPrecioBase(new Dinero(precioBase, comando.NuevoPrecioConIva.Moneda));
        }, ct);

    /// <summary>
    /// The operation receives the line and the authorized operator, and its Result decides whether
    /// anything is saved.
    /// </summary>
    private async Task<Result> Ejecutar(
        string permiso,
        Ulid cuentaId,
        Ulid lineaId,
        Func<LineaCuenta, OperadorPos, Result> operacion,
        CancellationToken ct)
    {
        Result<OperadorPos> autorizado = await guardia.AutorizarAsync(permiso, ct);
        if (autorizado.EsFallido)
        {
            return Result.Fallido(autorizado.Error);
        }

        // The account is looked up through the operator, so an id from another branch comes back
        // as a failure here.
        Result<Cuenta> cuentaResultado = await buscador
            .ObtenerDeSucursalAsync(autorizado.Valor, cuentaId, ct);
        if (cuentaResultado.EsFallido)
        {
            return Result.Fallido(cuentaResultado.Error);
        }

        // A closed account rejects every edit before the line is even looked up.
        Result abierta = cuentaResultado.Valor.ExigirAbierta();
        if (abierta.EsFallido)
        {
            return abierta;
        }

        Result<LineaCuenta> lineaResultado = cuentaResultado.Valor.ObtenerLinea(lineaId);
        if (lineaResultado.EsFallido)
        {
            return Result.Fallido(lineaResultado.Error);
        }

        // If the edit fails, its own Result is returned unchanged and the save below is skipped.
        Result operacionResultado = operacion(lineaResultado.Valor, autorizado.Valor);
        if (operacionResultado.EsFallido)
        {
            return operacionResultado;
        }

        // Saving takes no account argument and only runs after every check and the edit have
        // succeeded.
        await cuentas.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
