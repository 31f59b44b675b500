namespace Evdero.Suscripciones.Application.Features.ObtenerCuentaVinculada;

/// <summary>La cuenta vinculada del tenant.</summary>
public sealed record ObtenerCuentaVinculadaQuery(Ulid TenantId);

/// <summary>Cuenta vinculada y estado de su licencia, tal como se guardaron al vincular.</summary>
public sealed record CuentaVinculadaDto(
    string Correo,
    string NombreCuenta,
    bool LicenciaActiva,
    DateTimeOffset? FechaVencimientoLicencia,
    string TokenSincronizacion);
