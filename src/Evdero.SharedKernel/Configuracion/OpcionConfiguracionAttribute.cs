/*
 * Marks a settings property with its level, plus an optional scope (Empresa by default), data type
 * (Inferido by default), description, required permission and a manual-override flag that defaults
 * to true.
 */
namespace Evdero.SharedKernel.Configuracion;

[AttributeUsage(AttributeTargets.Property)]
public sealed class OpcionConfiguracionAttribute(NivelConfiguracion nivel) : Attribute
{
    public NivelConfiguracion Nivel { get; } = nivel;
    public AlcanceOpcion Alcance { get; set; } = AlcanceOpcion.Empresa;
    public TipoDatoOpcion Tipo { get; set; } = TipoDatoOpcion.Inferido;
    public string? Descripcion { get; set; }
    public string? PermisoRequerido { get; set; }
    public bool PermiteOverrideManual { get; set; } = true;
}

public enum AlcanceOpcion
{
    Empresa = 1,
    Sucursal = 2
}
