// Sustituto de ByteAether.Ulid.Ulid (el paquete no se sirve aqui): solo los miembros que llama el codigo,
// delegando en el paquete Ulid 1.4.1 (System.Ulid). Guarda sus 16 bytes en dos enteros (big-endian) para que
// quien lo usa no necesite ver System.Ulid.
using System.Buffers.Binary;
using System.Diagnostics.CodeAnalysis;

namespace ByteAether.Ulid;

/// <summary>Identificador ULID de 16 bytes, ordenable por tiempo de creacion.</summary>
public readonly struct Ulid : IEquatable<Ulid>, IComparable<Ulid>, IComparable
{
    private readonly ulong _alto;
    private readonly ulong _bajo;

    private Ulid(System.Ulid valor)
    {
        Span<byte> bytes = stackalloc byte[16];
        valor.TryWriteBytes(bytes);
        _alto = BinaryPrimitives.ReadUInt64BigEndian(bytes);
        _bajo = BinaryPrimitives.ReadUInt64BigEndian(bytes[8..]);
    }

    public static Ulid New() => new(System.Ulid.NewUlid());

    public static Ulid New(ReadOnlySpan<byte> bytes) => new(new System.Ulid(bytes));

    public static Ulid Parse(string texto) => new(System.Ulid.Parse(texto));

    public static bool TryParse([NotNullWhen(true)] string? texto, IFormatProvider? proveedor, out Ulid resultado)
    {
        bool ok = System.Ulid.TryParse(texto, out var valor);
        resultado = new(valor);
        return ok;
    }

    public byte[] ToByteArray()
    {
        var bytes = new byte[16];
        BinaryPrimitives.WriteUInt64BigEndian(bytes, _alto);
        BinaryPrimitives.WriteUInt64BigEndian(bytes.AsSpan(8), _bajo);
        return bytes;
    }

    public override string ToString() => new System.Ulid(ToByteArray()).ToString();

    public bool Equals(Ulid otro) => _alto == otro._alto && _bajo == otro._bajo;

    public override bool Equals(object? obj) => obj is Ulid otro && Equals(otro);

    public override int GetHashCode() => HashCode.Combine(_alto, _bajo);

    public int CompareTo(Ulid otro) => _alto != otro._alto ? _alto.CompareTo(otro._alto) : _bajo.CompareTo(otro._bajo);

    public int CompareTo(object? obj) => obj is Ulid otro ? CompareTo(otro) : 1;

    public static bool operator ==(Ulid a, Ulid b) => a.Equals(b);

    public static bool operator !=(Ulid a, Ulid b) => !a.Equals(b);

    public static bool operator <(Ulid a, Ulid b) => a.CompareTo(b) < 0;

    public static bool operator >(Ulid a, Ulid b) => a.CompareTo(b) > 0;
}
