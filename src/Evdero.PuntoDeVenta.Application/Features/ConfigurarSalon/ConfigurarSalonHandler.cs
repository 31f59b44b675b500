/*
 * Handles layout commands for a point-of-sale floor: creating, renaming, reordering, re-iconing
 * and deactivating service areas, and creating, moving, renaming, resizing and deactivating
 * tables. Each handler first asks GuardiaPos to authorize "POS.GESTIONAR_SALON". It then uses the
 * returned operator's TenantId and SucursalId to load entities and rejects any entity from another
 * branch. Changes go through domain methods and are persisted by one GuardarCambiosAsync call, and
 * every failure return comes before that call. The handlers that save and restore the default
 * layout share ObtenerMesasDelAreaAsync.
 */
using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Features.ConfigurarSalon;

/// <summary>Configuración de la topología del salón y sus mesas.</summary>
public sealed class ConfigurarSalonHandler
{
    /// <summary>
    /// Yields the authorized operator whose tenant and branch scope every lookup and every new
    /// entity below.
    /// </summary>
    private readonly GuardiaPos _guardia;
    private readonly ISalonRepository _salon;
    /// <summary>
    /// Read only by the table-deletion handler, to refuse tables that still have an open account.
    /// </summary>
    private readonly ICuentaRepository _cuentas;

    public ConfigurarSalonHandler(GuardiaPos guardia, ISalonRepository salon, ICuentaRepository cuentas)
    {
        _guardia = guardia;
        _salon = salon;
        _cuentas = cuentas;
    }

    /// <summary>
    /// Builds the area in the operator's tenant and branch, passing null as the last argument to
    /// AreaServicio.Crear. It is added and then saved, and the new Id is returned only after the
    /// save.
    /// </summary>
    public async Task<Result<ByteAether.Ulid.Ulid>> Handle(CrearAreaServicioCommand comando, CancellationToken ct)
    {
        var operador = await _guardia.AutorizarAsync("POS.GESTIONAR_SALON", ct);
        if (operador.EsFallido)
            return Result.Fallido<ByteAether.Ulid.Ulid>(operador.Error);

        var area = AreaServicio.Crear(operador.Valor.TenantId, operador.Valor.SucursalId, comando.Nombre, comando.Orden, null);
        if (area.EsFallido)
            return Result.Fallido<ByteAether.Ulid.Ulid>(area.Error);

        await _salon.AgregarAreaAsync(area.Valor, ct);
        await _salon.GuardarCambiosAsync(ct);
        return Result.Exitoso(area.Valor.Id);
    }

    public async Task<Result<ByteAether.Ulid.Ulid>> Handle(CrearMesaCommand comando, CancellationToken ct)
    {
        var operador = await _guardia.AutorizarAsync("POS.GESTIONAR_SALON", ct);
        if (operador.EsFallido)
            return Result.Fallido<ByteAether.Ulid.Ulid>(operador.Error);

        var area = await _salon.ObtenerAreaAsync(operador.Valor.TenantId, comando.AreaServicioId, ct);
        // The repository lookup takes only the tenant and the id, so this branch comparison keeps
        // an operator from adding tables to another branch's area.
        if (area is null || area.SucursalId != operador.Valor.SucursalId)
            return Result.Fallido<ByteAether.Ulid.Ulid>("POS.AREA_NO_ENCONTRADA", "El área no existe en esta sucursal.");

        var mesa = Mesa.Crear(operador.Valor.TenantId, operador.Valor.SucursalId, comando.AreaServicioId, comando.Nombre, comando.Capacidad);
        if (mesa.EsFallido)
            return Result.Fallido<ByteAether.Ulid.Ulid>(mesa.Error);

        // A position is applied only when both coordinates are given; with just one, neither is
        // used. The placed position is also stored as the default layout, so a later restore
        // brings the table back here.
        if (comando.PosicionX is { } x && comando.PosicionY is { } y)
        {
            mesa.Valor.MoverA(x, y);
            mesa.Valor.FijarDistribucionPredeterminada();
        }

        await _salon.AgregarMesaAsync(mesa.Valor, ct);
        await _salon.GuardarCambiosAsync(ct);
        return Result.Exitoso(mesa.Valor.Id);
    }

    public async Task<Result> Handle(MoverMesaCommand comando, CancellationToken ct)
    {
        var operador = await _guardia.AutorizarAsync("POS.GESTIONAR_SALON", ct);
        if (operador.EsFallido)
            return Result.Fallido(operador.Error);

        var mesa = await _salon.ObtenerMesaAsync(operador.Valor.TenantId, comando.MesaId, ct);
        if (mesa is null || mesa.SucursalId != operador.Valor.SucursalId)
            return Result.Fallido("POS.MESA_NO_ENCONTRADA", "La mesa no existe en esta sucursal.");

        // Changes only the current position; the default layout is captured separately by
        // FijarDistribucionPredeterminada.
        mesa.MoverA(comando.PosicionX, comando.PosicionY);
        await _salon.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }

    public async Task<Result> Handle(GuardarDistribucionPredeterminadaCommand comando, CancellationToken ct)
    {
        // Authorization and the check that the area belongs to this branch happen inside the
        // helper.
        var mesasDelArea = await ObtenerMesasDelAreaAsync(comando.AreaServicioId, ct);
        if (mesasDelArea.EsFallido)
            return Result.Fallido(mesasDelArea.Error);

        // Each table in the area stores its current position as its default. An area with no
        // tables still saves and reports success.
        foreach (var mesa in mesasDelArea.Valor)
            mesa.FijarDistribucionPredeterminada();

        await _salon.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }

    public async Task<Result<int>> Handle(RestaurarDistribucionPredeterminadaCommand comando, CancellationToken ct)
    {
        var mesasDelArea = await ObtenerMesasDelAreaAsync(comando.AreaServicioId, ct);
        if (mesasDelArea.EsFallido)
            return Result.Fallido<int>(mesasDelArea.Error);

        // Count applies its predicate to every element, so every table is restored, and the result
        // counts those whose call returned true. For example, with 5 tables where 2 return true,
        // the result is 2.
        var movidas = mesasDelArea.Valor.Count(mesa => mesa.RestaurarDistribucionPredeterminada());
        await _salon.GuardarCambiosAsync(ct);
        return Result.Exitoso(movidas);
    }

    /// <summary>
    /// Authorizes, confirms the area exists in the operator's branch, then lists all of that
    /// branch's tables and keeps those whose AreaServicioId equals areaId. The list is returned as
    /// a read-only wrapper.
    /// </summary>
    private async Task<Result<IReadOnlyList<Mesa>>> ObtenerMesasDelAreaAsync(ByteAether.Ulid.Ulid areaId, CancellationToken ct)
    {
        var operador = await _guardia.AutorizarAsync("POS.GESTIONAR_SALON", ct);
        if (operador.EsFallido)
            return Result.Fallido<IReadOnlyList<Mesa>>(operador.Error);

        var area = await _salon.ObtenerAreaAsync(operador.Valor.TenantId, areaId, ct);
        if (area is null || area.SucursalId != operador.Valor.SucursalId)
            return Result.Fallido<IReadOnlyList<Mesa>>("POS.AREA_NO_ENCONTRADA", "El área no existe en esta sucursal.");

        var mesas = await _salon.ListarMesasAsync(operador.Valor.TenantId, operador.Valor.SucursalId, ct);
        var delArea = new List<Mesa>();
        foreach (var m in mesas)
            if (m.AreaServicioId == areaId) delArea.Add(m);
        return Result.Exitoso((IReadOnlyList<Mesa>)delArea.AsReadOnly());
    }

    public async Task<Result> Handle(EliminarMesaCommand comando, CancellationToken ct)
    {
        var operador = await _guardia.AutorizarAsync("POS.GESTIONAR_SALON", ct);
        if (operador.EsFallido)
            return Result.Fallido(operador.Error);

        var mesa = await _salon.ObtenerMesaAsync(operador.Valor.TenantId, comando.MesaId, ct);
        if (mesa is null || mesa.SucursalId != operador.Valor.SucursalId)
            return Result.Fallido("POS.MESA_NO_ENCONTRADA", "La mesa no existe en esta sucursal.");

        // An open account on the table blocks deactivation.
        if (await _cuentas.ExisteCuentaAbiertaParaMesaAsync(operador.Valor.TenantId, comando.MesaId, ct))
            return Result.Fallido("POS.MESA_OCUPADA", "Esta mesa tiene una cuenta abierta.");

        // Deletion marks the table inactive through Desactivar instead of removing it from the
        // repository, and any domain refusal is returned as is.
        var resultado = mesa.Desactivar();
        if (resultado.EsFallido)
            return resultado;

        await _salon.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }

    public async Task<Result> Handle(RenombrarMesaCommand comando, CancellationToken ct)
    {
        var operador = await _guardia.AutorizarAsync("POS.GESTIONAR_SALON", ct);
        if (operador.EsFallido)
            return Result.Fallido(operador.Error);

        var mesa = await _salon.ObtenerMesaAsync(operador.Valor.TenantId, comando.MesaId, ct);
        if (mesa is null || mesa.SucursalId != operador.Valor.SucursalId)
            return Result.Fallido("POS.MESA_NO_ENCONTRADA", "La mesa no existe en esta sucursal.");

        // Name validation is left to Mesa.Renombrar, and its failure is passed back unchanged.
        var resultado = mesa.Renombrar(comando.NuevoNombre);
        if (resultado.EsFallido)
            return resultado;

        await _salon.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }

    public async Task<Result> Handle(ActualizarCapacidadMesaCommand comando, CancellationToken ct)
    {
        var operador = await _guardia.AutorizarAsync("POS.GESTIONAR_SALON", ct);
        if (operador.EsFallido)
            return Result.Fallido(operador.Error);

        var mesa = await _salon.ObtenerMesaAsync(operador.Valor.TenantId, comando.MesaId, ct);
        if (mesa is null || mesa.SucursalId != operador.Valor.SucursalId)
            return Result.Fallido("POS.MESA_NO_ENCONTRADA", "La mesa no existe en esta sucursal.");

        mesa.ActualizarCapacidad(comando.Capacidad);
        await _salon.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }

    public async Task<Result> Handle(RenombrarAreaCommand comando, CancellationToken ct)
    {
        var operador = await _guardia.AutorizarAsync("POS.GESTIONAR_SALON", ct);
        if (operador.EsFallido)
            return Result.Fallido(operador.Error);

        var area = await _salon.ObtenerAreaAsync(operador.Valor.TenantId, comando.AreaServicioId, ct);
        if (area is null || area.SucursalId != operador.Valor.SucursalId)
            return Result.Fallido("POS.AREA_NO_ENCONTRADA", "El área no existe en esta sucursal.");

        // Name validation is left to AreaServicio.Renombrar, and nothing is saved when it fails.
        var resultado = area.Renombrar(comando.NuevoNombre);
        if (resultado.EsFallido)
            return resultado;

        await _salon.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }

    public async Task<Result> Handle(CambiarIconoAreaCommand comando, CancellationToken ct)
    {
        var operador = await _guardia.AutorizarAsync("POS.GESTIONAR_SALON", ct);
        if (operador.EsFallido)
            return Result.Fallido(operador.Error);

        var area = await _salon.ObtenerAreaAsync(operador.Valor.TenantId, comando.AreaServicioId, ct);
        if (area is null || area.SucursalId != operador.Valor.SucursalId)
            return Result.Fallido("POS.AREA_NO_ENCONTRADA", "El área no existe en esta sucursal.");

        // Icon validation is left to CambiarIcono.
        var resultado = area.CambiarIcono(comando.Icono);
        if (resultado.EsFallido)
            return resultado;

        await _salon.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }

    public async Task<Result> Handle(ReordenarAreaCommand comando, CancellationToken ct)
    {
        var operador = await _guardia.AutorizarAsync("POS.GESTIONAR_SALON", ct);
        if (operador.EsFallido)
            return Result.Fallido(operador.Error);

        // The neighbour is picked by position in the list ListarAreasAsync returns, not by
        // searching Orden values. An id missing from the branch's list gives index -1.
        var areas = (await _salon.ListarAreasAsync(operador.Valor.TenantId, operador.Valor.SucursalId, ct)).ToList();
        var indice = areas.FindIndex(a => a.Id == comando.AreaServicioId);
        if (indice < 0)
            return Result.Fallido("POS.AREA_NO_ENCONTRADA", "El área no existe en esta sucursal.");

        // Up means the previous element and anything else means the next. For example, with three
        // areas, moving index 1 up targets index 0.
        var indiceVecino = comando.Direccion == DireccionReordenamiento.Arriba ? indice - 1 : indice + 1;
        // Moving the first area up or the last area down is a successful no-op that saves nothing.
        if (indiceVecino < 0 || indiceVecino >= areas.Count)
            return Result.Exitoso();

        var actual = areas[indice];
        var vecina = areas[indiceVecino];
        // The current Orden is kept before it is overwritten. Without it, both areas would end up
        // with the neighbour's value. For example, Orden values 20 and 10 become 10 and 20.
        var ordenActual = actual.Orden;
        actual.CambiarOrden(vecina.Orden);
        vecina.CambiarOrden(ordenActual);

        await _salon.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }

    public async Task<Result> Handle(EliminarAreaCommand comando, CancellationToken ct)
    {
        var operador = await _guardia.AutorizarAsync("POS.GESTIONAR_SALON", ct);
        if (operador.EsFallido)
            return Result.Fallido(operador.Error);

        var area = await _salon.ObtenerAreaAsync(operador.Valor.TenantId, comando.AreaServicioId, ct);
        if (area is null || area.SucursalId != operador.Valor.SucursalId)
            return Result.Fallido("POS.AREA_NO_ENCONTRADA", "El área no existe en esta sucursal.");

        // Every table listed for the branch with this area's id counts, and any single match
        // blocks deletion.
        var tieneMesas = (await _salon.ListarMesasAsync(operador.Valor.TenantId, operador.Valor.SucursalId, ct))
            .Any(m => m.AreaServicioId == area.Id);
        if (tieneMesas)
            return Result.Fallido("POS.AREA_CON_MESAS", "Esta área todavía tiene mesas - quitalas primero.");

        // Like table deletion, the area is deactivated rather than removed, and a domain refusal
        // is returned without saving.
        var resultado = area.Desactivar();
        if (resultado.EsFallido)
            return resultado;

        await _salon.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
