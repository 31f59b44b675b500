using ByteAether.Ulid;

namespace Evdero.MultiSucursal.Application.Features.ActualizarLogoSucursal;

/// <summary>Pone, reemplaza o (con <c>Logo</c> null) quita el logo de una sucursal. En JSON, el logo va en base64.</summary>
public sealed record ActualizarLogoSucursalCommand(Ulid SucursalId, byte[]? Logo);
