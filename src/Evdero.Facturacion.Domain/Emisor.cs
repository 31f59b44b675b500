using Evdero.SharedKernel;

namespace Evdero.Facturacion.Domain;

/// <summary>Datos del emisor tal como quedan en el comprobante.</summary>
public sealed record Emisor(
    string NombreLegal,
    string? NombreComercial,
    IdentificacionTributaria Identificacion,
    UbicacionFiscal Ubicacion,
    string CorreoElectronico,
    string? Telefono,
    string CodigoActividadEconomica)
{
    // Para EF Core: los tipos complejos anidados no se enlazan por constructor.
    private Emisor() : this("", null, null!, null!, "", null, "") { }
}
