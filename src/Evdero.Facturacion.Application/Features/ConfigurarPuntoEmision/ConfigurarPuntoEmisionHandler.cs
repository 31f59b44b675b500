/*
 * Handles two session-scoped setup commands. ConfigurarPuntoEmisionHandler finds or creates the
 * emission point for the session's branch, registers the session's caja as a terminal on it, and
 * reports the branch code, the terminal's id and code, and whether the terminal already existed.
 * ConfigurarImpresoraHandler finds that terminal and stores a printer setup on it. Both resolve
 * the tenant, branch and caja through SesionFiscal.Desde, and both call GuardarCambiosAsync only
 * after the domain call succeeds.
 */
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Facturacion.Application.Features.ConfigurarPuntoEmision;

/// <summary>La sucursal de la sesión como punto de emisión (código de 3 dígitos) y su caja como terminal.</summary>
public sealed record ConfigurarPuntoEmisionCommand(string CodigoSucursal, string NombreTerminal, string? NombreEquipo = null);

public sealed record PuntoEmisionConfiguradoDto(string CodigoSucursal, Ulid TerminalFiscalId, string CodigoTerminal, bool YaExistia);

public sealed class ConfigurarPuntoEmisionHandler(IPuntoEmisionFiscalRepository puntos, IContextoSesion sesion)
{
    public async Task<Result<PuntoEmisionConfiguradoDto>> Handle(ConfigurarPuntoEmisionCommand command, CancellationToken ct)
    {
        // If the session lacks a tenant, branch or caja, SesionFiscal fails and its error is
        // returned before any repository access.
        var s = SesionFiscal.Desde(sesion);
        if (s.EsFallido)
            return Result.Fallido<PuntoEmisionConfiguradoDto>(s.Error!);
        var (tenant, sucursal, caja) = s.Valor;

        var punto = await puntos.ObtenerPorSucursalAsync(tenant, sucursal, ct);
        if (punto is null)
        {
            // The duplicate check runs only when a point is being created. An existing point keeps
            // its code, and command.CodigoSucursal is then ignored.
            if (await puntos.ExisteCodigoSucursalAsync(tenant, command.CodigoSucursal, ct))
                return Result.Fallido<PuntoEmisionConfiguradoDto>("FACTURACION.CODIGO_SUCURSAL_DUPLICADO", "Otra sucursal ya usa ese código.");
            var creado = PuntoEmisionFiscal.Crear(tenant, sucursal, command.CodigoSucursal);
            if (creado.EsFallido)
                return Result.Fallido<PuntoEmisionConfiguradoDto>(creado.Error!);
            punto = creado.Valor;
            // The new point is added before the terminal is registered. Both are persisted by the
            // single save after registration.
            await puntos.AgregarAsync(punto, ct);
        }

        // Registering a caja that is already a terminal is not an error: the result reports
        // YaExistia instead.
        var terminal = punto.RegistrarTerminal(caja, command.NombreTerminal, command.NombreEquipo);
        if (terminal.EsFallido)
            return Result.Fallido<PuntoEmisionConfiguradoDto>(terminal.Error!);
        await puntos.GuardarCambiosAsync(ct);

        // The terminal is read back from Terminales by caja to get its Id and CodigoTerminal.
        // First throws if it is missing, so this relies on RegistrarTerminal having added or kept
        // it.
        var registrada = punto.Terminales.First(t => t.TerminalId == caja);
        return Result.Exitoso(new PuntoEmisionConfiguradoDto(punto.CodigoSucursal, registrada.Id, registrada.CodigoTerminal, terminal.Valor.YaExistia));
    }
}

/// <summary>La impresora de tiquetes de la terminal (la caja de la sesión): USB, red o impresora de Windows.</summary>
public sealed record ConfigurarImpresoraCommand(
    TipoConexionImpresora TipoConexion,
    string? PuertoUsb = null,
    string? DireccionIp = null,
    int PuertoRed = 9100,
    int ColumnasPapel = 48,
    bool AbrirCajonAlCobrarEfectivo = true,
    string? NombreImpresoraWindows = null);

public sealed class ConfigurarImpresoraHandler(IPuntoEmisionFiscalRepository puntos, IContextoSesion sesion)
{
    public async Task<Result> Handle(ConfigurarImpresoraCommand command, CancellationToken ct)
    {
        var s = SesionFiscal.Desde(sesion);
        if (s.EsFallido)
            return s;

        // A missing point for the branch and a missing terminal for the caja both lead to the same
        // TERMINAL_NO_REGISTRADA failure.
        var terminal = (await puntos.ObtenerPorSucursalAsync(s.Valor.TenantId, s.Valor.SucursalId, ct))?
            .Terminales.FirstOrDefault(t => t.TerminalId == s.Valor.CajaId);
        if (terminal is null)
            return Result.Fallido("FACTURACION.TERMINAL_NO_REGISTRADA", "Esta caja no está registrada como terminal fiscal.");

        // Command defaults such as port 9100 and 48 paper columns pass through unchanged.
        // Validation of the setup is left to ConfigurarImpresora.
        var configurada = terminal.ConfigurarImpresora(new ConfiguracionImpresora(command.TipoConexion, command.PuertoUsb,
            command.DireccionIp, command.PuertoRed, command.ColumnasPapel, command.AbrirCajonAlCobrarEfectivo, command.NombreImpresoraWindows));
        if (configurada.EsFallido)
            return configurada;
        await puntos.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
