namespace Evdero.Configuracion.Application.Features.AplicarActualizacionPlantilla;

/// <summary>Escribe el valor de la plantilla vigente en cada clave que el usuario confirmó.</summary>
public sealed record AplicarActualizacionPlantillaCommand(IReadOnlyList<string> ClavesConfirmadas);

/// <summary>Cuántos valores cambiaron.</summary>
public sealed record ResumenActualizacionPlantilla(int Actualizados);
