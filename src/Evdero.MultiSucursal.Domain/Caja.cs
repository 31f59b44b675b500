/*
 * Models a cash point that belongs to one tenant and one branch. It can only be built through
 * Crear, and both Crear and Renombrar apply the branch-name rules from Sucursal.ValidarNombre and
 * store the name trimmed.
 */
using Evdero.SharedKernel;

namespace Evdero.MultiSucursal.Domain;

/// <summary>
/// Caja (punto de cobro) de una sucursal. Sin replicación cr-sqlite: cada instalación tiene las suyas.
/// </summary>
public sealed class Caja : EntidadBase, IAuditable
{
    public Ulid TenantId { get; private set; }

    public Ulid SucursalId { get; private set; }

    public string Nombre { get; private set; }

    public DateTimeOffset CreadoEn { get; set; }

    public DateTimeOffset ActualizadoEn { get; set; }

    /// <summary>
    /// Takes the name as given, so callers must pass it already validated and trimmed, which Crear
    /// does.
    /// </summary>
    private Caja(Ulid tenantId, Ulid sucursalId, string nombre)
    {
        TenantId = tenantId;
        SucursalId = sucursalId;
        Nombre = nombre;
    }

    /// <summary>
    /// Parameterless private constructor; the null! assignment only satisfies the non-nullable
    /// Nombre until whoever uses this constructor sets it.
    /// </summary>
    private Caja() { Nombre = null!; }

    /// <summary>
    /// The length check uses the trimmed text, so "  Caja 1  " passes and is stored as "Caja 1". A
    /// blank name, or one over 160 characters after trimming, returns the validator's error and no
    /// instance.
    /// </summary>
    public static Result<Caja> Crear(Ulid tenantId, Ulid sucursalId, string nombre)
    {
        var validado = Sucursal.ValidarNombre(nombre);
        if (validado.EsFallido)
        {
            return Result.Fallido<Caja>(validado.Error!);
        }

        return Result.Exitoso(new Caja(tenantId, sucursalId, nombre.Trim()));
    }

    /// <summary>
    /// On failure the validator's own Result is returned as is and Nombre keeps its old value.
    /// </summary>
    public Result Renombrar(string nuevoNombre)
    {
        var validado = Sucursal.ValidarNombre(nuevoNombre);
        if (validado.EsFallido)
        {
            return validado;
        }

        Nombre = nuevoNombre.Trim();
        return Result.Exitoso();
    }
}
