using Evdero.SharedKernel;
using ByteAether.Ulid;

namespace Evdero.Administracion.Domain;

/// <summary>
/// Matriz reutilizable de permisos que el creador de un usuario puede aplicar en un solo paso
/// en vez de tildar los permisos uno por uno
/// </summary>
public sealed class PerfilPermisos : EntidadBase, IAuditable
{
    public Ulid TenantId { get; private set; }
    public string Nombre { get; private set; }

    public DateTimeOffset CreadoEn { get; set; }
    public DateTimeOffset ActualizadoEn { get; set; }

    private readonly List<PerfilPermisoItem> _permisos = [];
    public IReadOnlyCollection<PerfilPermisoItem> Permisos => _permisos.AsReadOnly();

    private PerfilPermisos(Ulid tenantId, string nombre) : base()
    {
        TenantId = tenantId;
        Nombre = nombre;
    }


    //Constructor para Entity Framework
    private PerfilPermisos()
    {
        // null! only quiets nullable analysis, Entity Framework sets the real value when loading
        Nombre = null!;
    }

    public static Result<PerfilPermisos> Crear(
        Ulid tenantId,
        string nombre,
        IReadOnlyCollection<Ulid> permisoIds)
    {
        // A whitespace-only name is rejected, and an accepted name is stored trimmed
        if (string.IsNullOrWhiteSpace(nombre))
        {
            return Result.Fallido<PerfilPermisos>("ADMIN.PERFIL_NOMBRE_VACIO", "El perfil necesita un nombre.");
        }

        // permisoIds must not be null, an empty list fails and duplicates are collapsed below
        if (permisoIds.Count == 0)
        {
            return Result.Fallido<PerfilPermisos>("ADMIN.PERFIL_SIN_PERMISOS", "El perfil necesita al menos un permiso.");
        }

        var perfil = new PerfilPermisos(tenantId, nombre.Trim());

        // Distinct keeps first-seen order, so ids A, B, A give two items, A then B, each with its
        // own Id
        foreach (var idRepetido in permisoIds.Distinct())
        {
            perfil._permisos.Add(new PerfilPermisoItem(idRepetido));
        }

        return Result.Exitoso(perfil);
    }
}
