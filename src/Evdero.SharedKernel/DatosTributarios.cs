namespace Evdero.SharedKernel;

/// <summary>
/// Situacion tributaria de un contribuyente segun Hacienda: nombre, tipo de identificacion (codigo "01".."04"),
/// regimen, estado de inscripcion y actividades economicas.
/// </summary>
public sealed record DatosTributarios(
    string NumeroIdentificacion,
    string Nombre,
    string TipoIdentificacion,
    string Regimen,
    string Estado,
    IReadOnlyList<ActividadEconomica> Actividades);

/// <summary>Actividad economica inscrita ante Hacienda (codigo de 6 digitos).</summary>
public sealed record ActividadEconomica(string Codigo, string Descripcion);
