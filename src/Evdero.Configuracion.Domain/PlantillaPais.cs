/*
 * Holds a country template's identifying data and its list of recommended option values. Crear
 * rejects a blank country code, version or name, in that order. It then stores each trimmed, with
 * the country code also upper-cased invariantly, so " crc " becomes "CRC". Values are added only
 * through DefinirValor, which keeps at most one entry per option key. Outside code sees them
 * through a read-only view.
 */
using Evdero.SharedKernel;

namespace Evdero.Configuracion.Domain;

/// <summary>
/// Conjunto de valores recomendados por defecto para un país/legislación
/// (ej. CRC). Vive en el plano sin tenant; aplicarla a un tenant copia sus
/// valores como overrides propios.
/// </summary>
public sealed class PlantillaPais : EntidadBase, IAuditable
{
    public string CodigoPais { get; private set; }

    public string Version { get; private set; }

    public string Nombre { get; private set; }

    public DateTimeOffset VigenteDesde { get; private set; }

    public DateTimeOffset CreadoEn { get; set; }

    public DateTimeOffset ActualizadoEn { get; set; }

    /// <summary>
    /// The list is private and exposed only through an AsReadOnly wrapper, so callers cannot add or
    /// remove entries directly.
    /// </summary>
    private readonly List<ValorPlantillaPais> _valores = [];
    public IReadOnlyCollection<ValorPlantillaPais> Valores => _valores.AsReadOnly();

    private PlantillaPais(string codigoPais, string version, string nombre, DateTimeOffset vigenteDesde)
    {
        CodigoPais = codigoPais;
        Version = version;
        Nombre = nombre;
        VigenteDesde = vigenteDesde;
    }

    private PlantillaPais() { CodigoPais = null!; Version = null!; Nombre = null!; }

    public static Result<PlantillaPais> Crear(string codigoPais, string version, string nombre, DateTimeOffset vigenteDesde)
    {
        if (string.IsNullOrWhiteSpace(codigoPais))
        {
            return Result.Fallido<PlantillaPais>("CONFIG.PAIS_VACIO", "El código de país no puede estar vacío.");
        }

        if (string.IsNullOrWhiteSpace(version))
        {
            return Result.Fallido<PlantillaPais>("CONFIG.VERSION_VACIA", "La versión de la plantilla no puede estar vacía.");
        }

        if (string.IsNullOrWhiteSpace(nombre))
        {
            return Result.Fallido<PlantillaPais>("CONFIG.NOMBRE_PLANTILLA_VACIO", "El nombre de la plantilla no puede estar vacío.");
        }

        return Result.Exitoso(new PlantillaPais(
            codigoPais.Trim().ToUpperInvariant(),
            version.Trim(),
            nombre.Trim(),
            vigenteDesde));
    }

    /// <summary>
    /// Replaces rather than appends: any entry with the same key is removed first. Defining "A.B"
    /// as "1" and then as "2" leaves a single entry, "2". The key comparison is ordinal and
    /// case-sensitive, and neither the key nor the value is validated or trimmed.
    /// </summary>
    public void DefinirValor(string claveOpcion, string valorSerializado)
    {
        _valores.RemoveAll(v => v.ClaveOpcion == claveOpcion);
        _valores.Add(new ValorPlantillaPais(claveOpcion, valorSerializado));
    }
}
