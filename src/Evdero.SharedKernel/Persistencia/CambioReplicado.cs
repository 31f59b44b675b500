namespace Evdero.SharedKernel.Persistencia;

/// <summary>
/// Una fila de <c>crsql_changes</c> lista para viajar entre replicas (los binarios en Base64).
/// </summary>
public sealed record CambioReplicado(
    string Tabla,
    string PkBase64,
    string Cid,
    string? ValTexto,
    long? ValEntero,
    double? ValReal,
    string? ValBlobBase64,
    long ColVersion,
    long DbVersion,
    string SiteIdBase64,
    long Cl,
    long Seq);

/// <summary>
/// Cuantos cambios se aplicaron y, si alguno fallo, la excepcion del primero.
/// </summary>
public sealed record ResultadoAplicacion(int Aplicados, Exception? Fallo);
