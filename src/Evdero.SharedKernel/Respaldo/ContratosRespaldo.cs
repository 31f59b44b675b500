using System.Reflection;
using System.Text.Json;

namespace Evdero.SharedKernel.Respaldo;

/// <summary>
/// Lo que hace falta para empaquetar un respaldo de la base y sus imagenes.
/// </summary>
public sealed record SolicitudRespaldo(
    string RutaBaseDatos,
    string CarpetaImagenes,
    string CarpetaDestino,
    string TenantId,
    string? SucursalId,
    string TerminalId,
    DateTimeOffset Ahora,
    int VersionEsquemaReplicado);

/// <summary>
/// Manifiesto (<c>manifiesto.json</c>) que viaja dentro del paquete.
/// </summary>
public sealed record ManifiestoRespaldo(
    string TenantId,
    string? SucursalId,
    DateTimeOffset CreadoEn,
    string VersionApp,
    int VersionEsquemaReplicado,
    long TamanoBaseBytes,
    string Sha256Base)
{
    /// <summary>
    /// Uses the default serializer options, the same ones Deserializar reads with, so property
    /// names match.
    /// </summary>
    public string Serializar() => JsonSerializer.Serialize(this);

    /// <summary><c>null</c> si el texto no es un manifiesto valido.</summary>
    public static ManifiestoRespaldo? Deserializar(string json)
    {
        // Only malformed JSON is caught. Missing properties do not fail and come back as default
        // values, and the text "null" also gives null.
        try
        {
            return JsonSerializer.Deserialize<ManifiestoRespaldo>(json);
        }
        catch (JsonException)
        {
            return null;
        }
    }
}

/// <summary>
/// Restauracion hecha: donde quedaron apartados los archivos reemplazados y el manifiesto restaurado.
/// </summary>
public sealed record ResultadoRestauracion(string CarpetaApartada, ManifiestoRespaldo Manifiesto);

/// <summary>Un paquete ya escrito en la carpeta de respaldos.</summary>
public sealed record RespaldoExistente(string Ruta, DateTimeOffset CreadoEn);

/// <summary>Cuantos respaldos diarios, semanales y mensuales se conservan.</summary>
public sealed record PoliticaRetencion(int Diarios, int Semanales, int Mensuales);

/// <summary>Version de la aplicacion instalada, en formato <c>mayor.menor.parche</c>.</summary>
public static class VersionApp
{
    /// <summary>
    /// The entry assembly can be absent in some hosts, so this assembly is used instead.
    /// ToString(3) keeps major.minor.build.
    /// </summary>
    public static string Actual() =>
        (Assembly.GetEntryAssembly() ?? typeof(VersionApp).Assembly).GetName().Version?.ToString(3) ?? "1.0.0";
}
