/*
 * Marker for domain events that exposes only when the event occurred.
 */
namespace Evdero.SharedKernel;

public interface IEventoDominio { DateTimeOffset OcurrioEn { get; } }
