/*
 * Declares a configuration option: its key, module, data type, level, scope and UI metadata.
 * Instances are built only through Crear, which returns a failed Result instead of throwing. Crear
 * checks the key format first, then rejects Inferido, then an empty module, then an empty
 * description, so the first rule that fails decides the error. After creation Clave and Modulo
 * never change. ActualizarMetadato replaces the other fields, and MarcarObsoleta only sets a flag.
 */
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using System.Text.RegularExpressions;

namespace Evdero.Configuracion.Domain;

/// <summary>
/// Aggregate que declara la existencia, tipo y restricciones de una opción
/// de configuración. Su clave identificadora es semántica (<c>MODULO.NOMBRE</c>),
/// no un GUID generado por base de datos. Vive en el plano sin tenant
/// (<c>IConfiguracionDbContext</c>).
/// </summary>
public sealed class DefinicionOpcion : EntidadBase, IAuditable
{
    /// <summary>
    /// Two uppercase segments joined by exactly one dot, each starting with a letter followed by
    /// letters, digits or underscores. For example "FACTURACION.IVA_7" matches, while
    /// "facturacion.iva", "A.B.C" and "A" do not.
    /// </summary>
    private static readonly Regex formatoClave = new("^[A-Z][A-Z0-9_]*\\.[A-Z][A-Z0-9_]*$", RegexOptions.Compiled);

    public string Clave { get; private set; }

    public string Modulo { get; private set; }

    public TipoDatoOpcion TipoDato { get; private set; }

    public NivelConfiguracion Nivel { get; private set; }

    public AlcanceOpcion Alcance { get; private set; }

    public bool PermiteOverrideManual { get; private set; }

    public string DescripcionUi { get; private set; }

    public string? PermisoRequerido { get; private set; }

    public bool EsObsoleta { get; private set; }

    public DateTimeOffset CreadoEn { get; set; }

    public DateTimeOffset ActualizadoEn { get; set; }

    private DefinicionOpcion(
        string clave,
        string modulo,
        TipoDatoOpcion tipoDato,
        NivelConfiguracion nivel,
        AlcanceOpcion alcance,
        bool permiteOverrideManual,
        string descripcionUi,
        string? permisoRequerido)
    {
        Clave = clave;
        Modulo = modulo;
        TipoDato = tipoDato;
        Nivel = nivel;
        Alcance = alcance;
        PermiteOverrideManual = permiteOverrideManual;
        DescripcionUi = descripcionUi;
        PermisoRequerido = permisoRequerido;
    }

    /// <summary>
    /// Parameterless constructor that fills the non-nullable strings with null! placeholders. The
    /// entity is only meaningful once those properties are assigned afterwards.
    /// </summary>
    private DefinicionOpcion() { Clave = null!; Modulo = null!; DescripcionUi = null!; }

    public static Result<DefinicionOpcion> Crear(
        string clave,
        string modulo,
        TipoDatoOpcion tipoDato,
        NivelConfiguracion nivel,
        AlcanceOpcion alcance,
        bool permiteOverrideManual,
        string descripcionUi,
        string? permisoRequerido)
    {
        // The whitespace check runs first so that IsMatch never receives null. The key is not
        // trimmed, so " A.B" fails the pattern rather than being cleaned.
        if (string.IsNullOrWhiteSpace(clave) || !formatoClave.IsMatch(clave))
        {
            return Result.Fallido<DefinicionOpcion>(
                "CONFIG.CLAVE_INVALIDA",
                $"La clave '{clave}' no cumple el formato MODULO.NOMBRE (mayúsculas, guion bajo permitido).");
        }

        // Inferido is a placeholder type: a definition is only created once a concrete
        // TipoDatoOpcion has been resolved, since value validation switches on it.
        if (tipoDato == TipoDatoOpcion.Inferido)
        {
            return Result.Fallido<DefinicionOpcion>(
                "CONFIG.TIPO_DATO_SIN_RESOLVER",
                "Una definición no puede persistirse con tipo Inferido: debe resolverse al tipo concreto.");
        }

        if (string.IsNullOrWhiteSpace(modulo))
        {
            return Result.Fallido<DefinicionOpcion>("CONFIG.MODULO_VACIO", "El módulo de la definición no puede estar vacío.");
        }

        if (string.IsNullOrWhiteSpace(descripcionUi))
        {
            return Result.Fallido<DefinicionOpcion>("CONFIG.DESCRIPCION_VACIA", "La descripción de la opción no puede estar vacía.");
        }

        return Result.Exitoso(new DefinicionOpcion(clave, modulo, tipoDato, nivel, alcance, permiteOverrideManual, descripcionUi, permisoRequerido));
    }

    /// <summary>
    /// Clave and Modulo are not touched here. Unlike Crear, no checks run, so the given values are
    /// stored as passed.
    /// </summary>
    public void ActualizarMetadato(
        TipoDatoOpcion tipoDato,
        NivelConfiguracion nivel,
        AlcanceOpcion alcance,
        bool permiteOverrideManual,
        string descripcionUi,
        string? permisoRequerido)
    {
        TipoDato = tipoDato;
        Nivel = nivel;
        Alcance = alcance;
        PermiteOverrideManual = permiteOverrideManual;
        DescripcionUi = descripcionUi;
        PermisoRequerido = permisoRequerido;
    }

    /// <summary>
    /// One-way: nothing here sets EsObsoleta back to false.
    /// </summary>
    public void MarcarObsoleta() => EsObsoleta = true;
}
