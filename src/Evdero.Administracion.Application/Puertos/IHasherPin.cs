/*
 * Port for hashing a PIN and checking a PIN against a stored hash.
 */
namespace Evdero.Administracion.Application.Puertos;

public interface IHasherPin
{
    string Hashear(string pin);
    bool Verificar(string pin, string hashAlmacenado);
}
