/*
 * Creation and last-update timestamps, both settable, for auditable entities.
 */
namespace Evdero.SharedKernel;

public interface IAuditable
{
    DateTimeOffset CreadoEn { get; set; }
    DateTimeOffset ActualizadoEn { get; set; }
}
