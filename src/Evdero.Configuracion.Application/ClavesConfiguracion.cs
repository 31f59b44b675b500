namespace Evdero.Configuracion.Application;

/// <summary>
/// Claves de las opciones sembradas N1 compartidas por varias partes del sistema.
/// Centralizarlas evita literales mágicos repetidos.
/// </summary>
public static class ClavesConfiguracion
{
    /// <summary>
    /// País seleccionado del tenant. Particularidad de Ley: su valor dispara la plantilla normativa
    /// (conjunto de valores controlados por la ley para ese país) que el usuario puede aceptar o rechazar.
    /// </summary>
    public const string Pais = "GLOBAL.PAIS";
}
