/*
 * Enumerations for the cash desk domain; each one starts numbering at 1, so a default value of 0
 * matches no named member of any of them.
 */
namespace Evdero.Caja.Domain;

// Bolsa de servicios 1.0: Efectivo vs Tarjeta → segregación del pasivo.
public enum BolsaServicio10 { Efectivo = 1, Tarjeta = 2 }

public enum EstadoPasivo10 { Pendiente = 1, Liquidado = 2, Anulado = 3 }

public enum MedioPagoCaja { Efectivo = 1, Tarjeta = 2, SinpeMovil = 3, Cheque = 4, TransferenciaDeposito = 5, RecaudadoTerceros = 6, PlataformasDigitales = 7, Otros = 8 }

public enum TipoMovimientoCaja { Entrada = 1, Salida = 2, SafeDrop = 3, BankDrop = 4, TipOut = 5, TransferenciaFondo = 6 }

/// <summary>
/// Both Abierto and Reabierto count as an operational shift in the shift repository's lookups.
/// </summary>
public enum EstadoTurno { Abierto = 1, Cerrado = 2, Reabierto = 3 }

public enum ModoConteo { Ciego = 1, Abierto = 2 }

public enum EstadoSinpeEntrante { Pendiente = 1, ParcialmenteAsignado = 2, Asignado = 3 }
