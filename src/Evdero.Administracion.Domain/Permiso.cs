using Evdero.SharedKernel;
using ByteAether.Ulid;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Evdero.Administracion.Domain;

public sealed partial class Permiso : EntidadBase, IAuditable
{
    public string Codigo { get; private set; }
    public string Descripcion { get; private set; }
    public string Modulo { get; private set; }
    public bool Activo { get; private set; }

    public DateTimeOffset CreadoEn { get; set; }
    public DateTimeOffset ActualizadoEn { get; set; }

    /// <remarks>
    /// El Id se deriva del codigo, asi el mismo codigo siempre produce el mismo Id
    /// </remarks>
    private Permiso(string codigo, string descripcion, string modulo)
        : base(IdDeterministicoDesdeCodigo(codigo))
    {
        Codigo = codigo;
        Descripcion = descripcion;
        Modulo = modulo;
        // New permissions always start active
        Activo = true;
    }

    //costructor sin parametros (solo pa usar EF) y no marcarlo precisamente como Nullable lo del (!)
    private Permiso()
    {
        Codigo = null!;
        Descripcion = null!;
        Modulo = null!;
    }

    public static Result<Permiso> Crear(string codigo, string descripcion, string modulo)
    {
        // The null or blank check runs first, so the regex never receives null, and the untrimmed
        // code is what gets validated and hashed
        if (string.IsNullOrWhiteSpace(codigo) || !FormatoCodigo().IsMatch(codigo))
        {
            return Result.Fallido<Permiso>(
                "ADMIN.PERMISO_CODIGO_INVALIDO",
                $"El código '{codigo}' no cumple el formato MODULO.ACCION (mayúsculas, guion bajo permitido).");
        }

        if (string.IsNullOrWhiteSpace(descripcion))
        {
            return Result.Fallido<Permiso>("ADMIN.PERMISO_DESCRIPCION_VACIA", "La descripción del permiso no puede estar vacía.");
        }

        if (string.IsNullOrWhiteSpace(modulo))
        {
            return Result.Fallido<Permiso>("ADMIN.PERMISO_MODULO_VACIO", "El módulo del permiso no puede estar vacío.");
        }

        // descripcion and modulo are stored as given, without trimming
        return Result.Exitoso(new Permiso(codigo, descripcion, modulo));
    }

    /// <summary>
    /// Deactivation keeps the row and its Id, so Reactivar restores the same permission
    /// </summary>
    public void Desactivar() => Activo = false;

    public void Reactivar() => Activo = true;

    //Formato estricto: mayusculas con numeros y guion bajo, un solo punto que separa modulo y accion
    [GeneratedRegex(@"^[A-Z][A-Z0-9_]*\.[A-Z][A-Z0-9_]*$")]
    private static partial Regex FormatoCodigo();

    /// <summary>
    /// Deriva un Ulid a partir de un codigo de permiso
    /// SHA-256 del codigo en UTF8 y se toman los primeros 16 bytes como Ulid esto hace que el Id sea deterministico
    /// </summary>
    private static Ulid IdDeterministicoDesdeCodigo(string codigo)
    {
        // SHA-256 always yields 32 bytes, so this buffer holds the full hash without a heap
        // allocation
        Span<byte> hash = stackalloc byte[32];
        // Hashes the exact UTF-8 bytes, so any change to the code or to this derivation changes
        // the Id of existing permissions
        SHA256.HashData(Encoding.UTF8.GetBytes(codigo), hash);
        // A Ulid is 16 bytes, so half the hash is dropped, and its timestamp part comes from hash
        // bytes, so ordering by Id does not follow creation time
        return Ulid.New(hash[..16]);
    }
}
