namespace Evdero.Administracion.Domain;

/// <summary>
/// Niveles de autoridad normativos como constantes y NO como enum porque derivan de la licencia y de la delegacion
/// </summary>
public static class NivelAutoridad
{
    /// <summary>
    /// Plain int values, so changing one alters every stored or compared level
    /// </summary>
    public const int Superusuario = 0;
    public const int PropietarioLicencia = 1;
    public const int Delegado = 2;
}
