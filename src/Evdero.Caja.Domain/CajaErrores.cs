using Evdero.SharedKernel;

namespace Evdero.Caja.Domain;

/// <summary>
/// Errores de Caja que los handlers nombran en vez de escribirlos en línea.
/// </summary>
public static class CajaErrores
{
    /// <summary>
    /// Shared instances give every handler the same code for the same case. A missing shift and a
    /// shift of another branch are reported apart.
    /// </summary>
    public static readonly ErrorDominio TurnoNoEncontrado =
        new("CAJA.TURNO_NO_ENCONTRADO", "El turno no existe en esta sucursal.");

    public static readonly ErrorDominio RecursoAjeno =
        new("CAJA.RECURSO_AJENO", "El turno pertenece a otra sucursal.");
}
