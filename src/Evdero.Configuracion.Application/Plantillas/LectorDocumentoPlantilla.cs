/*
 * Reads a signed template file: parses the JSON wrapper, takes the raw text of "contenido" and the
 * base64 "firma", checks the signature over that raw text through the injected verifier, and
 * deserializes the content only after it passes. Malformed JSON, bad base64, a missing wrapper
 * field or a missing required field all give the same unreadable-template code. A signature
 * mismatch is the only case with its own code.
 */
using System.Text;
using System.Text.Json;
using Evdero.Configuracion.Application.Puertos;
using Evdero.SharedKernel;

namespace Evdero.Configuracion.Application.Plantillas;

/// <summary>Lee un .llarplantilla.json: envoltura con firma + contenido embebido.</summary>
public static class LectorDocumentoPlantilla
{
    /// <summary>
    /// Case-insensitive binding lets "codigoPais" and "CodigoPais" map to the same property.
    /// </summary>
    private static readonly JsonSerializerOptions Opciones = new() { PropertyNameCaseInsensitive = true };

    public static Result<DocumentoPlantilla> Leer(byte[] archivo, IVerificadorFirmaPlantilla verificador)
    {
        string contenidoCrudo;
        byte[] firma;
        try
        {
            using var doc = JsonDocument.Parse(archivo);
            var raiz = doc.RootElement;
            // "contenido" may be any JSON kind, but "firma" must be a string.
            if (!raiz.TryGetProperty("contenido", out var contenidoElemento) ||
                !raiz.TryGetProperty("firma", out var firmaElemento) ||
                firmaElemento.ValueKind != JsonValueKind.String)
            {
                return Fallo("CONFIG.PLANTILLA_ILEGIBLE", "El archivo de plantilla no tiene el formato esperado.");
            }
            // GetRawText keeps the element's text exactly as it appears in the file, including
            // spacing and property order. The verified bytes therefore match the signed ones even
            // after the JsonDocument is disposed.
            contenidoCrudo = contenidoElemento.GetRawText();
            // Invalid base64 throws FormatException, caught below as unreadable.
            firma = Convert.FromBase64String(firmaElemento.GetString()!);
        }
        catch (JsonException)
        {
            return Fallo("CONFIG.PLANTILLA_ILEGIBLE", "El archivo de plantilla no tiene el formato esperado.");
        }
        catch (FormatException)
        {
            return Fallo("CONFIG.PLANTILLA_ILEGIBLE", "El archivo de plantilla no tiene el formato esperado.");
        }

        // Se verifican los bytes del "contenido" CRUDOS, sin deserializar ni re-serializar, y
        // nunca el wrapper completo: el wrapper contiene la firma.
        var contenidoBytes = Encoding.UTF8.GetBytes(contenidoCrudo);
        if (!verificador.Verificar(contenidoBytes, firma))
            return Result.Fallido<DocumentoPlantilla>("CONFIG.PLANTILLA_FIRMA_INVALIDA",
                "La firma de la plantilla no es válida. No se importó nada.");

        DocumentoPlantilla? documento;
        try
        {
            documento = JsonSerializer.Deserialize<DocumentoPlantilla>(contenidoCrudo, Opciones);
        }
        catch (JsonException)
        {
            return Fallo("CONFIG.PLANTILLA_ILEGIBLE", "El archivo de plantilla no tiene el formato esperado.");
        }

        // CodigoPais, Version and Nombre are required; blank or whitespace-only values are
        // rejected.
        if (documento is null || string.IsNullOrWhiteSpace(documento.CodigoPais)
            || string.IsNullOrWhiteSpace(documento.Version) || string.IsNullOrWhiteSpace(documento.Nombre))
        {
            return Fallo("CONFIG.PLANTILLA_ILEGIBLE", "El archivo de plantilla no tiene el formato esperado.");
        }

        // A missing Valores becomes an empty collection, so callers can iterate it without a null
        // check.
        return Result.Exitoso(documento with { Valores = documento.Valores ?? [] });
    }

    private static Result<DocumentoPlantilla> Fallo(string codigo, string mensaje) =>
        Result.Fallido<DocumentoPlantilla>(codigo, mensaje);
}
