/*
 * Two command records that carry the edited fields of an existing client, which ClienteId
 * identifies; they only hold data and do no validation.
 */
using Evdero.SharedKernel;

namespace Evdero.Crm.Application.Features.ActualizarCliente
{
    public sealed record ActualizarClienteCommand(
        Ulid ClienteId, string NombreLegal, string? NombreComercial, string? Telefono, string? CorreoElectronico,
        UbicacionFiscal? Ubicacion, string? Notas);
}

namespace Evdero.Crm.Application.Features.ActualizarExoneracionCliente
{
    /// <summary>
    /// Exoneration data travels in its own command, apart from the general fields in
    /// ActualizarClienteCommand.
    /// </summary>
    public sealed record ActualizarExoneracionClienteCommand(
        Ulid ClienteId, bool TieneExoneracion, string? TipoExoneracion, string? NumeroAutorizacionExoneracion,
        decimal? PorcentajeExoneracion, DateOnly? FechaVencimientoExoneracion);
}
