namespace Evdero.Facturacion.Domain;

/// <summary>
/// De dónde salió la llave que se usa para firmar.
/// </summary>
public enum OrigenLlave { Propia = 1, Hacienda = 2 }
