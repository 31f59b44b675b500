/*
 * Creates a client in the session's tenant. GuardiaCrm checks the CRM.EDITAR_CLIENTE permission
 * and returns the tenant. A repeated identification is then rejected, Cliente.Crear builds the
 * entity, and the repository adds and saves it. The result is the new client's Id, or the first
 * error code met along the way.
 */
using Evdero.Crm.Application.Servicios;
using Evdero.Crm.Domain;
using Evdero.Crm.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Crm.Application.Features.CrearCliente;

public sealed record CrearClienteCommand(
    IdentificacionTributaria Identificacion, string NombreLegal, string? NombreComercial, string? Telefono,
    string? CorreoElectronico, UbicacionFiscal? Ubicacion, string? Notas);

/// <summary>
/// Caso de uso: dar de alta un cliente en el tenant de la sesion. La identificacion no puede repetirse en el tenant.
/// </summary>
public sealed class CrearClienteHandler(GuardiaCrm guardia, IClienteRepository clientes)
{
    public async Task<Result<Ulid>> Handle(CrearClienteCommand comando, CancellationToken ct)
    {
        var tenant = await guardia.AutorizarAsync("CRM.EDITAR_CLIENTE", ct);
        if (tenant.EsFallido)
            return Result.Fallido<Ulid>(tenant.Error!);

        // The duplicate check runs only when an identification with a number was given; a null
        // Identificacion skips it and goes straight to Cliente.Crear. The repository matches type
        // and trimmed number within the tenant only.
        if (comando.Identificacion?.Numero is not null && await clientes.ExisteIdentificacionAsync(tenant.Valor, comando.Identificacion, ct))
            return Result.Fallido<Ulid>("CRM.IDENTIFICACION_DUPLICADA", "Ya existe un cliente con esa identificación.");

        var cliente = Cliente.Crear(tenant.Valor, comando.Identificacion, comando.NombreLegal, comando.NombreComercial,
            comando.Telefono, comando.CorreoElectronico, comando.Ubicacion, comando.Notas);
        if (cliente.EsFallido)
            return Result.Fallido<Ulid>(cliente.Error!);

        // AgregarAsync only tracks the entity in the context; nothing is written until
        // GuardarCambiosAsync calls SaveChangesAsync.
        await clientes.AgregarAsync(cliente.Valor!, ct);
        await clientes.GuardarCambiosAsync(ct);
        return Result.Exitoso(cliente.Valor!.Id);
    }
}
