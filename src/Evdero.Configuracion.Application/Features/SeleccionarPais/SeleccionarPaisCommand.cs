namespace Evdero.Configuracion.Application.Features.SeleccionarPais;

/// <summary>Elige el país del tenant y siembra los valores de su plantilla que el tenant aún no tiene.</summary>
public sealed record SeleccionarPaisCommand(string CodigoPais);

/// <summary>Cuántos valores de la plantilla se escribieron, cuántos se conservaron y cuántos no aplicaban.</summary>
public sealed record ResumenAplicacionPlantilla(int Aplicados, int Conservados, int SinDefinicion);
