namespace Evdero.SharedKernel;

/// <summary>
/// Situacion tributaria de un contribuyente segun Hacienda.
/// </summary>
public sealed record DatosTributarios(string NumeroIdentificacion, string Nombre, string TipoIdentificacion, string Estado);
