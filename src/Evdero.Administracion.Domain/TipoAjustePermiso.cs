namespace Evdero.Administracion.Domain;

/// <summary>
/// Tipo de un ajuste puntual sobre la matriz base de un Usuario
/// </summary>
public enum TipoAjustePermiso
{
    /// <summary>Asigna al usuario un permiso que su matriz base no tenia</summary>
    Concesion = 1,

    /// <summary>Retira al usuario un permiso que su matriz base si tenia</summary>
    Revocacion = 2
}
