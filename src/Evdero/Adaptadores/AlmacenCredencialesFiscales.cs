using Evdero.Configuracion.Application.Features.EstablecerCredencial;
using Evdero.Facturacion.Application.Puertos;
using Evdero.SharedKernel;

namespace Evdero.Adaptadores;

/// <summary>Las opciones secretas de Facturacion (la llave .p12 y su PIN), guardadas cifradas por Configuracion.</summary>
public sealed class AlmacenCredencialesFiscales(EstablecerCredencialHandler establecer) : IAlmacenCredencialesFiscales
{
    public async Task<Result> GuardarAsync(string clave, string valorEnClaro, CancellationToken ct) =>
        await establecer.Handle(new EstablecerCredencialCommand(clave, valorEnClaro, null), ct);
}
