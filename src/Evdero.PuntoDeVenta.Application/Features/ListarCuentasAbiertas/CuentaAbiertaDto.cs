/*
 * One open account for a listing: its ids, optional table, parent and client, creation time, and
 * grand total.
 */
namespace Evdero.PuntoDeVenta.Application.Features.ListarCuentasAbiertas;

public sealed record CuentaAbiertaDto(
    Ulid Id,
    Ulid? MesaId,
    string? NombrePersonalizado,
    Ulid? CuentaPadreId,
    DateTimeOffset CreadoEn,
    bool TieneLineasActivas,
    decimal GranTotal,
    Ulid? ClienteId,
    string? Alias);
