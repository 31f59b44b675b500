/*
 * Prints a pre-bill ticket for one account. The handler first requires an operator session with a
 * branch, then loads the account for that operator and reads the printer configuration for the
 * tenant, branch and terminal. It then builds a printer through the injected factory, renders the
 * ticket bytes and sends them to the printer. Each step that returns a Result stops the handler at
 * its first failure and passes that error back as a non-generic Result, so nothing prints unless
 * every earlier step succeeded.
 */
using Evdero.PuntoDeVenta.Application.Configuracion;
using Evdero.PuntoDeVenta.Application.Puertos;
using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.PuntoDeVenta.Application.Features.ImprimirPrefactura;

public sealed class ImprimirPrefacturaHandler
{
    private readonly GuardiaPos guardia;
    private readonly BuscadorCuentas buscador;
    private readonly IProveedorConfiguracion configuracion;
    private readonly IProveedorConfiguracionImpresora proveedorImpresora;
    /// <summary>
    /// Factory that turns a printer configuration into a printer. It can fail on its own, and it is
    /// called on every Handle, so a printer is built per print job.
    /// </summary>
    private readonly Func<ConfiguracionImpresoraDto, Result<IImpresoraTicket>> fabricaImpresora;

    public ImprimirPrefacturaHandler(
        GuardiaPos guardia,
        BuscadorCuentas buscador,
        IProveedorConfiguracion configuracion,
        IProveedorConfiguracionImpresora proveedorImpresora,
        Func<ConfiguracionImpresoraDto, Result<IImpresoraTicket>> fabricaImpresora)
    {
        this.guardia = guardia;
        this.buscador = buscador;
        this.configuracion = configuracion;
        this.proveedorImpresora = proveedorImpresora;
        this.fabricaImpresora = fabricaImpresora;
    }

    public async Task<Result> Handle(
        ImprimirPrefacturaCommand comando,
        CancellationToken ct)
    {
        Result<OperadorPos> operador = guardia.ExigirSesionConSucursal();
        if (operador.EsFallido)
        {
            return Result.Fallido(operador.Error!);
        }

        // The whole operator is passed so the lookup can use its tenant and branch. A failure here
        // ends the handler before any printer configuration is read.
        Result<Domain.Cuenta> cuenta = await buscador.ObtenerDeSucursalAsync(
            operador.Valor!, comando.CuentaId, ct);
        if (cuenta.EsFallido)
        {
            return Result.Fallido(cuenta.Error!);
        }

        // The configuration is keyed by the command's TerminalId as well as tenant and branch.
        // This lets terminals in one branch resolve to different printers and issuer data.
        Result<ConfiguracionImpresoraDto> configImpresora =
            await proveedorImpresora.ObtenerAsync(
                operador.Valor!.TenantId,
                operador.Valor.SucursalId,
                comando.TerminalId,
                ct);

        if (configImpresora.EsFallido)
        {
            return Result.Fallido(configImpresora.Error!);
        }

        Result<IImpresoraTicket> impresoraResult = fabricaImpresora(configImpresora.Valor!);
        if (impresoraResult.EsFallido)
        {
            return Result.Fallido(impresoraResult.Error!);
        }

        // Obtener returns the configuration directly rather than a Result, so there is no failure
        // branch here. Only its service percentage is used.
        ConfiguracionPos config = configuracion.Obtener<ConfiguracionPos>(
            new ContextoConfiguracion(operador.Valor!.TenantId, operador.Valor.SucursalId));

        var emisor = new DatosEmisorTicket(
            configImpresora.Valor!.EmisorNombre,
            configImpresora.Valor.EmisorCedula,
            configImpresora.Valor.EmisorDireccion,
            configImpresora.Valor.EmisorTelefono);

        // Issuer data and paper width come from the printer configuration, while the service
        // percentage comes from the POS configuration. The ticket layout is sized to ColumnasPapel
        // columns.
        byte[] datos = ConstructorTicketPrefactura.Construir(
            cuenta.Valor!,
            emisor,
            configImpresora.Valor.ColumnasPapel,
            config.PorcentajeServicio);

        // The printer's own Result is returned unchanged, so print errors reach the caller as they
        // are.
        return await impresoraResult.Valor!.ImprimirAsync(datos, ct);
    }
}
