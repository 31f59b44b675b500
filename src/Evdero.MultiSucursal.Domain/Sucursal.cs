using Evdero.SharedKernel;

namespace Evdero.MultiSucursal.Domain;

/// <summary>
/// Sucursal (local) de un tenant. Se replica con cr-sqlite: sus columnas NOT NULL llevan DEFAULT SQL.
/// El logo queda en la fila (<see cref="Logo"/>) para que tiquetes, PDF y correos lo lean de aqui.
/// </summary>
public sealed class Sucursal : EntidadBase, IAuditable
{
    public const int LongitudMaximaNombre = 160;

    public Ulid TenantId { get; private set; }

    public string Nombre { get; private set; }

    /// <summary>Imagen del logo (PNG, JPEG, ...) tal como se cargo; null si la sucursal no tiene logo.</summary>
    public byte[]? Logo { get; private set; }

    public DateTimeOffset CreadoEn { get; set; }

    public DateTimeOffset ActualizadoEn { get; set; }

    private Sucursal(Ulid tenantId, string nombre)
    {
        TenantId = tenantId;
        Nombre = nombre;
    }

    private Sucursal() { Nombre = null!; }

    public static Result<Sucursal> Crear(Ulid tenantId, string nombre)
    {
        var validado = ValidarNombre(nombre);
        if (validado.EsFallido)
        {
            return Result.Fallido<Sucursal>(validado.Error!);
        }

        return Result.Exitoso(new Sucursal(tenantId, nombre.Trim()));
    }

    /// <summary>Pone o reemplaza el logo; null lo quita.</summary>
    public void ActualizarLogo(byte[]? logo)
    {
        Logo = logo;
    }

    internal static Result ValidarNombre(string nombre)
    {
        if (string.IsNullOrWhiteSpace(nombre))
        {
            return Result.Fallido("MULTISUCURSAL.NOMBRE_VACIO", "El nombre no puede estar vacío.");
        }

        if (nombre.Trim().Length > LongitudMaximaNombre)
        {
            return Result.Fallido("MULTISUCURSAL.NOMBRE_DEMASIADO_LARGO", $"El nombre admite a lo sumo {LongitudMaximaNombre} caracteres.");
        }

        return Result.Exitoso();
    }
}
