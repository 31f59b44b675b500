using Evdero.SharedKernel;

namespace Evdero.Facturacion.Application.Puertos;

/// <summary>Guarda una opción secreta de <c>ConfiguracionFiscal</c> (la llave .p12, su PIN) a través de Configuración.</summary>
public interface IAlmacenCredencialesFiscales
{
    Task<Result> GuardarAsync(string clave, string valorEnClaro, CancellationToken ct);
}
