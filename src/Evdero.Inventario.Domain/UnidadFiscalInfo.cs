namespace Evdero.Inventario.Domain;

/// <summary>
/// Una unidad de medida fiscal del catálogo de Hacienda: su código, su descripción y el nivel CABYS que
/// admite (<c>null</c> si sirve para mercancías y servicios).
/// </summary>
public sealed record UnidadFiscalInfo(string Codigo, string Descripcion, TipoBienServicio? Tipo);
