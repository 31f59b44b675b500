using ByteAether.Ulid;

namespace Evdero.Administracion.Domain;

/// <summary>
/// Calcula el set de permisos efectivos de un usuario a partir sus ajustes puntuales (concesiones y revocaciones). Pura y sin estado para
/// poder testearla sin necesitar el agregado completo
/// </summary>
public static class CalculadoraPermisosEfectivos
{
    /// <summary>
    /// Recorre los ajustes en orden y aplica cada uno: una concesion agrega el permiso al set y una revocacion lo quita a medida que la iteracion
    /// avanza, asi prevalece el ultimo ajuste que toca a cada permiso
    /// </summary>
    public static HashSet<Ulid> Calcular(IEnumerable<UsuarioPermiso> ajustesPuntuales)
    {
        // Starts empty, so an empty sequence returns an empty set and a revocation with no earlier
        // concesion for that permission changes nothing
        var efectivos = new HashSet<Ulid>();

        foreach (var ajuste in ajustesPuntuales)
        {
            // Any Tipo other than Concesion is treated as a removal, including values outside the
            // enum
            if (ajuste.Tipo == TipoAjustePermiso.Concesion)
            {
                efectivos.Add(ajuste.PermisoId);
            }
            else
            {
                efectivos.Remove(ajuste.PermisoId);
            }
        }

        return efectivos;
    }
}
