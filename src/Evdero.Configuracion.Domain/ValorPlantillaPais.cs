using Evdero.SharedKernel;

namespace Evdero.Configuracion.Domain;

/// <summary>
/// Par clave-opción/valor serializado que forma parte de una plantilla de país.
/// </summary>
public sealed class ValorPlantillaPais : EntidadBase
{
    public string ClaveOpcion { get; private set; }

    public string ValorSerializado { get; private set; }

    /// <summary>
    /// Internal, so entries are created only inside this assembly, as PlantillaPais.DefinirValor
    /// does.
    /// </summary>
    internal ValorPlantillaPais(string claveOpcion, string valorSerializado)
    {
        ClaveOpcion = claveOpcion;
        ValorSerializado = valorSerializado;
    }

    private ValorPlantillaPais() { ClaveOpcion = null!; ValorSerializado = null!; }
}
