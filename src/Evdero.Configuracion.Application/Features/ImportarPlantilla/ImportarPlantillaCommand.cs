namespace Evdero.Configuracion.Application.Features.ImportarPlantilla;

/// <summary>Importa un archivo de plantilla-país firmado (<c>.llarplantilla.json</c>).</summary>
public sealed record ImportarPlantillaCommand(byte[] Archivo);

/// <summary>La plantilla importada.</summary>
public sealed record ResumenImportacionPlantilla(string CodigoPais, string Version, int CantidadValores);
