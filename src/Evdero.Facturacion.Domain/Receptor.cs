using Evdero.SharedKernel;

namespace Evdero.Facturacion.Domain;

/// <summary>Datos del receptor (cliente) tal como quedan en el comprobante; un tiquete puede no llevarlo.</summary>
public sealed record Receptor(
    string NombreLegal,
    IdentificacionTributaria? Identificacion,
    UbicacionFiscal? Ubicacion,
    string? CorreoElectronico,
    string? Telefono,
    string? CodigoActividadEconomica)
{
    // Para EF Core: los tipos complejos anidados no se enlazan por constructor.
    private Receptor() : this("", null, null, null, null, null) { }
}
