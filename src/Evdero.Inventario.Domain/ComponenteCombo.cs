using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Domain;

/// <summary>
/// Componente de un producto SIMPLE usado como pieza de armado de otro padre combo/preparado.
/// </summary>
public sealed class ComponenteCombo : EntidadBase
{
    /// <summary>
    /// ProductoVenta.AgregarComponenteCombo builds this after rejecting a non-combo parent,
    /// self-reference, duplicates and a negative extra price. The component is referenced by Id
    /// only.
    /// </summary>
    internal ComponenteCombo(Ulid productoComponenteId, bool esObligatorio, string? grupoSeleccion, Dinero? precioAdicional)
    {
        ProductoComponenteId = productoComponenteId;
        EsObligatorio = esObligatorio;
        GrupoSeleccion = grupoSeleccion;
        PrecioAdicional = precioAdicional;
    }

    /// <summary>
    /// Parameterless constructor for EF Core rehydration.
    /// </summary>
    private ComponenteCombo() { }

    public Ulid ProductoComponenteId { get; private set; }
    public bool EsObligatorio { get; private set; }
    public string? GrupoSeleccion { get; private set; }
    public Dinero? PrecioAdicional { get; private set; }
}
