namespace Evdero.Configuracion.Application.Features.DetectarDiferenciasPlantilla;

/// <summary>Una opción Nivel 1 cuyo valor de empresa falta o difiere del de la plantilla vigente.</summary>
public sealed record DiferenciaPlantilla(
    string ClaveOpcion,
    string? ValorActual,
    string ValorPlantilla,
    bool EsOverrideManualDeLey);
