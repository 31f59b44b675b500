namespace Evdero.Configuracion.Application.Plantillas;

/// <summary>El <c>contenido</c> firmado de un archivo de plantilla-país.</summary>
public sealed record DocumentoPlantilla(
    string CodigoPais,
    string Version,
    string Nombre,
    DateTimeOffset VigenteDesde,
    IReadOnlyList<ValorDocumentoPlantilla>? Valores);

/// <summary>Un valor de la plantilla: clave de opción y valor serializado.</summary>
public sealed record ValorDocumentoPlantilla(string ClaveOpcion, string ValorSerializado);
