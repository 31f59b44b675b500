namespace Evdero.Inventario.Application.Puertos;

/// <summary>Un código del catálogo CABYS de Hacienda con su descripción y su tarifa de IVA (%).</summary>
public sealed record ResultadoCabys(string Codigo, string Descripcion, decimal Impuesto);
