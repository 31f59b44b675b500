using Evdero.SharedKernel.Configuracion;

namespace Evdero.Configuracion.Application.Features.RegistrarDefiniciones;

/// <summary>Registra (crea o actualiza por clave) las definiciones de opción de un módulo.</summary>
public sealed record RegistrarDefinicionesModuloCommand(IReadOnlyList<DefinicionOpcionSemilla> Definiciones);

/// <summary>Una definición de opción lista para registrar.</summary>
public sealed record DefinicionOpcionSemilla(
    string Clave,
    string Modulo,
    TipoDatoOpcion TipoDato,
    NivelConfiguracion Nivel,
    AlcanceOpcion Alcance,
    bool PermiteOverrideManual,
    string DescripcionUi,
    string? PermisoRequerido);

/// <summary>Cuántas definiciones se crearon y cuántas cambiaron su metadato.</summary>
public sealed record ResumenRegistroDefiniciones(int Creadas, int Actualizadas);
