using ByteAether.Ulid;

using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.RegistrarSinpeEntrante;

/// <summary>
/// Registra un SINPE Móvil entrante apenas se detecta en la notificación. Es
/// idempotente por <c>(tenant + referencia del proveedor)</c>: si la notificación
/// se reprocesa, se devuelve el registro existente en vez de duplicarlo.
/// </summary>
public sealed class RegistrarSinpeEntranteHandler
{
    private readonly ISinpeEntranteRepository _entrantes;

    public RegistrarSinpeEntranteHandler(ISinpeEntranteRepository entrantes)
        => _entrantes = entrantes;

    public async Task<Result<Ulid>> Handle(RegistrarSinpeEntranteCommand comando, CancellationToken ct)
    {
        // The lookup is per tenant, so the same provider reference under another tenant creates a
        // separate record.
        var existente = await _entrantes.ObtenerPorReferenciaProveedorAsync(
            comando.TenantId, comando.ReferenciaProveedor, ct);

        // A repeated notification returns success with the original Id; its new data is discarded,
        // not merged.
        if (existente is not null)
            return Result.Exitoso(existente.Id);

        // The amount is always built as colones.
        var creado = SinpeEntrante.Crear(
            comando.TenantId,
            comando.SucursalId,
            Dinero.Crc(comando.Monto),
            comando.Telefono,
            comando.Cedula,
            comando.NombreRemitente,
            comando.ReferenciaProveedor,
            comando.TextoCrudo,
            comando.FechaRecibido);

        if (creado.EsFallido)
            return Result.Fallido<Ulid>(creado.Error!);

        await _entrantes.AgregarAsync(creado.Valor!, ct);
        await _entrantes.GuardarCambiosAsync(ct);

        return Result.Exitoso(creado.Valor!.Id);
    }
}
