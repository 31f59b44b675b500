/*
 * Imports a signed country template file. LectorDocumentoPlantilla reads the file with the
 * signature verifier, and the handler then rejects blank keys or values and builds a PlantillaPais
 * from the header fields. It refuses a country and version pair that is already stored, copies
 * each value in, saves, and invalidates every tenant's cached configuration. Any failure returns a
 * failed Result before the repository receives anything.
 */
using Evdero.Configuracion.Application.Plantillas;
using Evdero.Configuracion.Application.Puertos;
using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Configuracion.Application.Features.ImportarPlantilla;

/// <summary>Importa una plantilla de país, validando su firma.</summary>
public sealed class ImportarPlantillaHandler
{
    private readonly IPlantillaPaisRepository _plantillas;
    private readonly IVerificadorFirmaPlantilla _verificador;
    private readonly IInvalidadorCacheConfiguracion _cache;

    /// <summary>Crea el handler.</summary>
    public ImportarPlantillaHandler(IPlantillaPaisRepository plantillas, IVerificadorFirmaPlantilla verificador,
        IInvalidadorCacheConfiguracion cache)
    {
        _plantillas = plantillas;
        _verificador = verificador;
        _cache = cache;
    }

    /// <summary>Ejecuta la importación.</summary>
    public async Task<Result<ResumenImportacionPlantilla>> Handle(ImportarPlantillaCommand comando,
        CancellationToken ct)
    {
        var leida = LectorDocumentoPlantilla.Leer(comando.Archivo, _verificador);
        if (leida.EsFallido)
        {
            return Result.Fallido<ResumenImportacionPlantilla>(leida.Error);
        }

        var documento = leida.Valor!;

        // Un valor con clave o contenido vacío es un archivo malformado y no se persiste.
        if (documento.Valores.Any(v => string.IsNullOrWhiteSpace(v.ClaveOpcion)
            || string.IsNullOrWhiteSpace(v.ValorSerializado)))
        {
            return Result.Fallido<ResumenImportacionPlantilla>(
                "CONFIG.PLANTILLA_ILEGIBLE",
                "El archivo de plantilla tiene un valor con clave o contenido vacío.");
        }

        var creada = PlantillaPais.Crear(documento.CodigoPais, documento.Version, documento.Nombre,
            documento.VigenteDesde);
        if (creada.EsFallido)
        {
            return Result.Fallido<ResumenImportacionPlantilla>(creada.Error);
        }

        var plantilla = creada.Valor!;
        // The duplicate check uses the aggregate's CodigoPais and Version as built by
        // PlantillaPais.Crear, not the raw document fields.
        if (await _plantillas.ExisteAsync(plantilla.CodigoPais, plantilla.Version, ct).ConfigureAwait(false))
        {
            return Result.Fallido<ResumenImportacionPlantilla>("CONFIG.PLANTILLA_YA_IMPORTADA",
                $"La plantilla {plantilla.CodigoPais} {plantilla.Version} ya está importada.");
        }

        // Values are passed to DefinirValor in file order. The count reported at the end is read
        // from plantilla.Valores afterwards, so it reflects what the aggregate holds rather than
        // the number of entries in the file.
        foreach (var v in documento.Valores)
        {
            plantilla.DefinirValor(v.ClaveOpcion, v.ValorSerializado);
        }

        await _plantillas.AgregarAsync(plantilla, ct).ConfigureAwait(false);
        await _plantillas.GuardarCambiosAsync(ct).ConfigureAwait(false);
        // The whole cache is cleared, not one tenant's, because a template is keyed by country and
        // version rather than by tenant.
        _cache.InvalidarTodo();

        return Result.Exitoso(new ResumenImportacionPlantilla(plantilla.CodigoPais, plantilla.Version,
            plantilla.Valores.Count));
    }
}
