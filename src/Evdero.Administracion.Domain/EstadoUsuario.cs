namespace Evdero.Administracion.Domain;

/// <summary>
/// Estado de un usuario que cambia el administrador y que determina el acceso del usuario
/// </summary>
public enum EstadoUsuario
{
    /// <summary>
    /// Recien creado sin matriz de permisos asignada todavia
    /// NUNCA se elige a mano, sale solo al asignarle su matriz de permisos
    /// </summary>
    Pendiente,
    /// <summary>
    /// No explicit values, so Pendiente is 0 and the default, and reordering changes the stored
    /// numbers
    /// </summary>
    Activo,
    Inactivo,
    Congelado,
    Bloqueado
}
