// Sustituto de ByteAether.Ulid.Ulid (el paquete no se sirve aqui): solo los miembros que llama el codigo,
// delegando en el paquete Ulid 1.4.1 (System.Ulid).
using System.Diagnostics.CodeAnalysis;

namespace ByteAether.Ulid;

/// <summary>Identificador ULID de 16 bytes, ordenable por tiempo de creacion.</summary>
public readonly struct Ulid : IEquatable<Ulid>, IComparable<Ulid>, IComparable
{
    private readonly System.Ulid _valor;

    private Ulid(System.Ulid valor) => _valor = valor;

    public static Ulid New() => new(System.Ulid.NewUlid());

    public static Ulid New(ReadOnlySpan<byte> bytes) => new(new System.Ulid(bytes));

    public static Ulid Parse(string texto) => new(System.Ulid.Parse(texto));

    public static bool TryParse([NotNullWhen(true)] string? texto, IFormatProvider? proveedor, out Ulid resultado)
    {
        bool ok = System.Ulid.TryParse(texto, out var valor);
        resultado = new(valor);
        return ok;
    }

    public byte[] ToByteArray() => _valor.ToByteArray();

    public override string ToString() => _valor.ToString();

    public bool Equals(Ulid otro) => _valor.Equals(otro._valor);

    public override bool Equals(object? obj) => obj is Ulid otro && Equals(otro);

    public override int GetHashCode() => _valor.GetHashCode();

    public int CompareTo(Ulid otro) => _valor.CompareTo(otro._valor);

    public int CompareTo(object? obj) => obj is Ulid otro ? CompareTo(otro) : 1;

    public static bool operator ==(Ulid a, Ulid b) => a.Equals(b);

    public static bool operator !=(Ulid a, Ulid b) => !a.Equals(b);

    public static bool operator <(Ulid a, Ulid b) => a.CompareTo(b) < 0;

    public static bool operator >(Ulid a, Ulid b) => a.CompareTo(b) > 0;
}
