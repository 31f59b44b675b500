using Evdero.Crm.Application.Servicios;
using Evdero.Crm.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Crm.Application.Features.ActualizarExoneracionCliente;

/// <summary>
/// Caso de uso: actualizar la información de exoneración de un cliente.
/// Autoriza el permiso CRM.EDITAR_CLIENTE, delega la validación de los datos de exoneración
/// en el agregado y persiste el cambio.
/// </summary>
public sealed class ActualizarExoneracionClienteHandler
{
    private readonly GuardiaCrm guardia;
    private readonly IClienteRepository clientes;

    public ActualizarExoneracionClienteHandler(
        GuardiaCrm guardia,
        IClienteRepository clientes)
    {
        this.guardia = guardia;
        this.clientes = clientes;
    }

    public async Task<Result> Handle(ActualizarExoneracionClienteCommand comando, CancellationToken ct)
    {
        // 1) Autorización. El guardia devuelve el ID del usuario autenticado,
        //    que se usa para cargar la entidad.
        Result<ByteAether.Ulid.Ulid> usuario = await guardia.AutorizarAsync("CRM.EDITAR_CLIENTE", ct);
        // Authorization is checked first, so an unauthorized call never touches the repository;
        // its error is carried over unchanged.
        if (usuario.EsFallido)
        {
            return Result.Fallido(usuario.Error);
        }

        // 2) Carga de la entidad a través del contrato del repositorio (DDD puro).
        Domain.Cliente? cliente = await clientes.ObtenerPorIdAsync(usuario.Valor, comando.ClienteId, ct);
        // As with contact data, the lookup is keyed by both the caller's ID and ClienteId; a null
        // result maps to CRM.CLIENTE_NO_ENCONTRADO.
        if (cliente is null)
        {
            return Result.Fallido("CRM.CLIENTE_NO_ENCONTRADO", "El cliente no existe.");
        }

        // 3) La entidad aplica sus propias reglas de consistencia sobre la exoneración.
        Result dominio = cliente.ActualizarExoneracion(
            comando.TieneExoneracion, 
            comando.TipoExoneracion, 
            comando.NumeroAutorizacionExoneracion, 
            comando.PorcentajeExoneracion, 
            comando.FechaVencimientoExoneracion);
            
        // Invalid exoneration data ends the call here, ahead of GuardarCambiosAsync, and the
        // caller gets the domain's error unchanged.
        if (dominio.EsFallido)
        {
            return dominio;
        }

        // 4) Guardado físico del agregado actualizado.
        await clientes.GuardarCambiosAsync(ct);

        // Success is returned only after the save has completed.
        return Result.Exitoso();
    }
}
