namespace Evdero.Inventario.Domain;

/// <summary>
/// Nivel del catálogo CABYS de Hacienda al que pertenece un código: mercancía o servicio.
/// </summary>
public enum TipoBienServicio
{
    Mercancia = 0,
    Servicio = 1,
}

/// <summary>
/// Catálogo de unidades de medida fiscales de Hacienda, con el nivel CABYS que admite cada una.
/// </summary>
public static class UnidadesMedidaFiscal
{
    /// <summary>Códigos válidos del catálogo de Hacienda, con su nivel CABYS asociado.</summary>
    public static IReadOnlyList<UnidadFiscalInfo> Catalogo { get; } =
    [
        new("Unid", "Unidad", TipoBienServicio.Mercancia),
        new("Kg", "Kilogramo", TipoBienServicio.Mercancia),
        new("G", "Gramo", TipoBienServicio.Mercancia),
        new("L", "Litro", TipoBienServicio.Mercancia),
        new("mL", "Mililitro", TipoBienServicio.Mercancia),
        new("Oz", "Onzas", TipoBienServicio.Mercancia),
        new("Gal", "Galón", TipoBienServicio.Mercancia),
        new("Cc", "Cajuela de café", TipoBienServicio.Mercancia),
        new("Cu", "Cuartillos de café", TipoBienServicio.Mercancia),
        new("Fa", "Fanega de café", TipoBienServicio.Mercancia),
        new("Sp", "Servicios Profesionales", TipoBienServicio.Servicio),
        new("Spe", "Servicios personales", TipoBienServicio.Servicio),
        new("St", "Servicios técnicos", TipoBienServicio.Servicio),
        new("Os", "Otro tipo de servicio", TipoBienServicio.Servicio),
        new("Otros", "Otra unidad no listada (especificar en el detalle)", null),
    ];

    /// <summary>
    /// Null or blank input returns false. Only the input is trimmed and the match is
    /// case-sensitive: " Kg " passes, but "kg" and "UNID" fail.
    /// </summary>
    public static bool EsValido(string codigo) =>
        !string.IsNullOrWhiteSpace(codigo) && Catalogo.Any(u => u.Codigo == codigo.Trim());

    /// <summary>
    /// Nivel del catálogo CABYS que corresponde a un código: 0–4 son mercancías (bienes), 5–9
    /// servicios.
    /// </summary>
    public static TipoBienServicio TipoBienServicioDe(string codigoCabys) =>
        codigoCabys.Length > 0 && codigoCabys[0] is >= '0' and <= '4'
            ? TipoBienServicio.Mercancia
            : TipoBienServicio.Servicio;

    /// <summary>
    /// Entries with a null Tipo, such as "Otros", are returned for both Mercancia and Servicio.
    /// </summary>
    public static IEnumerable<UnidadFiscalInfo> ParaTipo(TipoBienServicio tipo) =>
        Catalogo.Where(u => u.Tipo is null || u.Tipo == tipo);
}
