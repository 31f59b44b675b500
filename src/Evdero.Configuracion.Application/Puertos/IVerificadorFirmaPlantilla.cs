namespace Evdero.Configuracion.Application.Puertos;

/// <summary>
/// Verifica la firma del contenido de una plantilla base antes de importarla.
/// </summary>
public interface IVerificadorFirmaPlantilla
{
    /// <summary>Retorna <c>true</c> si <paramref name="firma"/> es una firma válida de <paramref name="contenido"/>.</summary>
    bool Verificar(ReadOnlySpan<byte> contenido, ReadOnlySpan<byte> firma);
}
