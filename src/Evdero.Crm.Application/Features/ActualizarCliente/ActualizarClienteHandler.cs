using Evdero.Crm.Application.Servicios;
using Evdero.Crm.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Crm.Application.Features.ActualizarCliente;

/// <summary>
/// Caso de uso: actualizar los datos de contacto y la dirección operativa de un cliente ya existente.
/// 
/// Autoriza el permiso CRM.EDITAR_CLIENTE, carga la entidad, delega la consistencia de datos 
/// en la entidad del dominio y persiste mediante el contrato puro IClienteRepository.
/// </summary>
public sealed class ActualizarClienteHandler
{
    private readonly GuardiaCrm guardia;
    private readonly IClienteRepository clientes;

    public ActualizarClienteHandler(
        GuardiaCrm guardia,
        IClienteRepository clientes)
    {
        this.guardia = guardia;
        this.clientes = clientes;
    }

    public async Task<Result> Handle(ActualizarClienteCommand comando, CancellationToken ct)
    {
        // 1) Autorización: el guardia devuelve el ID del usuario autenticado, que se usa para cargar la entidad.
        Result<ByteAether.Ulid.Ulid> usuario = await guardia.AutorizarAsync("CRM.EDITAR_CLIENTE", ct);
        // Authorization failure returns before any repository access, passing the same error on as
        // an untyped Result.
        if (usuario.EsFallido)
        {
            return Result.Fallido(usuario.Error);
        }

        // 2) Carga de la entidad mediante el repositorio soberano de dominio.
        Domain.Cliente? cliente = await clientes.ObtenerPorIdAsync(usuario.Valor, comando.ClienteId, ct);
        // The lookup takes the authorized user's ID as well as ClienteId, so its result depends on
        // the caller; null becomes CRM.CLIENTE_NO_ENCONTRADO.
        if (cliente is null)
        {
            return Result.Fallido("CRM.CLIENTE_NO_ENCONTRADO", "El cliente no existe.");
        }

        // 3) El agregado soberano procesa el comportamiento cumpliendo sus reglas operativas
        Result dominio = cliente.ActualizarDatosContacto(
            comando.NombreLegal,
            comando.NombreComercial,
            comando.Telefono,
            comando.CorreoElectronico,
            comando.Ubicacion,
            comando.Notas);

        // A rejected change returns the domain's own error before GuardarCambiosAsync, so nothing
        // is saved for it.
        if (dominio.EsFallido)
        {
            return dominio;
        }

        // 4) Guardado físico del agregado actualizado
        await clientes.GuardarCambiosAsync(ct);
        // An exception from the save propagates instead of becoming a failed Result.
        return Result.Exitoso();
    }
}
