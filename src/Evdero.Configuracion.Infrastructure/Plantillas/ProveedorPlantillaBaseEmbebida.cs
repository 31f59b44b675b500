using System.Reflection;
using Evdero.Configuracion.Application.Puertos;

namespace Evdero.Configuracion.Infrastructure.Plantillas;

/// <summary>
/// Lee la plantilla base embebida en el assembly (<c>EmbeddedResource</c>) por su <c>codigo_pais</c>,
/// sin lectura de disco.
/// </summary>
public sealed class ProveedorPlantillaBaseEmbebida : IProveedorPlantillaBase
{
    public byte[] ObtenerArchivo(string codigoPais)
    {
        var assembly = typeof(ProveedorPlantillaBaseEmbebida).Assembly;
        // The country code is lowercased invariantly, so "MX" and "mx" both resolve to
        // plantilla-mx-base.json.
        var nombreRecurso =
            $"Evdero.Configuracion.Infrastructure.Plantillas.plantilla-{codigoPais.ToLowerInvariant()}-base.json";

        using var stream = assembly.GetManifestResourceStream(nombreRecurso);
        // A missing template yields null rather than an exception.
        if (stream is null)
        {
            return null!;
        }

        using var ms = new MemoryStream();
        stream.CopyTo(ms);
        return ms.ToArray();
    }
}
