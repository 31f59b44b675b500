namespace Evdero.PuntoDeVenta.Domain;

/// <summary>Las dos fuentes fijas de impresora: A ancha y B compacta.</summary>
public enum FuenteImpresora { A, B }
