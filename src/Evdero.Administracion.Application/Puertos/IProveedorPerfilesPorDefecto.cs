namespace Evdero.Administracion.Application.Puertos;

/// <summary>Definición de los perfiles preestablecidos.</summary>
public interface IProveedorPerfilesPorDefecto
{
    /// <summary>
    /// Each entry pairs a profile slug with the permission codes it grants.
    /// </summary>
    IReadOnlyList<(string Slug, string[] CodigosPermiso)> ObtenerDefiniciones();
}
