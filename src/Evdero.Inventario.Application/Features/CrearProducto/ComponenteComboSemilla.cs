using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.CrearProducto;

/// <summary>Un componente del combo que se crea: el producto, si es obligatorio, su grupo de selección y su recargo.</summary>
public sealed record ComponenteComboSemilla(Ulid ProductoComponenteId, bool EsObligatorio, string GrupoSeleccion, Dinero? PrecioAdicional);
