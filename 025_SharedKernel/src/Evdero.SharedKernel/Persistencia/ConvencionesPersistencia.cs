using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Evdero.SharedKernel.Persistencia;

/// <summary>
/// Convenciones de columna comunes a los DbContext de todos los modulos: <see cref="Ulid"/> como BLOB de 16 bytes,
/// <see cref="DateTimeOffset"/> como INTEGER (milisegundos Unix, UTC) y <see cref="Dinero"/> como TEXT "monto|MONEDA".
/// </summary>
public static class ConvencionesPersistencia
{
    public static void AplicarConvencionesEvdero(this ModelConfigurationBuilder configuracion)
    {
        configuracion.Properties<Ulid>().HaveConversion<UlidABytesConverter>();
        configuracion.Properties<DateTimeOffset>().HaveConversion<DateTimeOffsetAMilisegundosConverter>();
        configuracion.Properties<Dinero>().HaveConversion<DineroToStringConverter>();
    }
}

/// <summary>Un <see cref="Ulid"/> como sus 16 bytes.</summary>
public sealed class UlidABytesConverter() : ValueConverter<Ulid, byte[]>(
    ulid => ulid.ToByteArray(),
    bytes => DesdeBytes(bytes))
{
    private static Ulid DesdeBytes(byte[] bytes) => Ulid.New(bytes);
}

/// <summary>Un <see cref="DateTimeOffset"/> como milisegundos Unix (UTC).</summary>
public sealed class DateTimeOffsetAMilisegundosConverter() : ValueConverter<DateTimeOffset, long>(
    fecha => fecha.ToUnixTimeMilliseconds(),
    milisegundos => DateTimeOffset.FromUnixTimeMilliseconds(milisegundos));
