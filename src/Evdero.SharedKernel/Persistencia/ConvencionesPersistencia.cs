using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Evdero.SharedKernel.Persistencia;

/// <summary>
/// Convenciones de columna comunes a los DbContext de todos los modulos: <see cref="Ulid"/> como BLOB de 16 bytes,
/// <see cref="DateTimeOffset"/> como INTEGER (ticks UTC) y <see cref="Dinero"/> como TEXT "monto|MONEDA".
/// </summary>
public static class ConvencionesPersistencia
{
    /// <summary>
    /// Applies to every property of these types in any model that calls this.
    /// </summary>
    public static void AplicarConvencionesEvdero(this ModelConfigurationBuilder configuracion)
    {
        configuracion.Properties<Ulid>().HaveConversion<UlidABytesConverter>();
        // Only the UTC instant is stored, so a value at -06:00 reads back as the same instant with
        // offset zero.
        configuracion.Properties<DateTimeOffset>().HaveConversion<DateTimeOffsetATicksConverter>();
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

/// <summary>
/// Un <see cref="DateTimeOffset"/> como sus ticks UTC: la migracion de Suscripciones suma 315360000000000 (365 dias
/// en ticks) a una fecha guardada.
/// </summary>
public sealed class DateTimeOffsetATicksConverter() : ValueConverter<DateTimeOffset, long>(
    fecha => fecha.UtcTicks,
    ticks => new DateTimeOffset(ticks, TimeSpan.Zero));
