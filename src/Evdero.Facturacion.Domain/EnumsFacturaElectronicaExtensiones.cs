using System;
using System.Globalization;

namespace Evdero.Facturacion.Domain;

/// <summary>
/// Métodos de extensión que exponen el código fiscal oficial de cada
/// enumeración del dominio de Factura Electrónica.
/// </summary>
/// <remarks>
/// <para>
/// Cada código se serializa como entero de dos dígitos zero-padded,
/// independientemente de su valor nominal (los códigos de una sola cifra se
/// rellenan a la izquierda con cero).
/// Estos métodos encapsulan esa conversión para que ningún consumidor la
/// reimplemente — eviten literales sueltos como <c>$"{codigo:00}"</c>.
/// </para>
/// </remarks>
public static class CodigoTarifaIvaExtensiones
{
	/// <summary>
	/// Devuelve el código fiscal de dos dígitos de la tarifa de IVA.
	/// </summary>
	public static string ACodigoFiscal(this CodigoTarifaIva codigo)
		=> ((int)codigo).ToString("D2", CultureInfo.InvariantCulture);

	/// <summary>
	/// Devuelve la tasa de IVA canónica, en puntos porcentuales (<c>13m</c> =
	/// 13 %), asociada a la tarifa.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Las tarifas reducidas porcentuales (0,5 %, 1 %, 2 % y 4 %) devuelven su
	/// valor nominal. <see cref="CodigoTarifaIva.Exento"/> y
	/// <see cref="CodigoTarifaIva.NoSujeto"/> devuelven <c>0m</c>.
	/// </para>
	/// <para>
	/// Cualquier otra tarifa lanza <see cref="ArgumentOutOfRangeException"/>.
	/// </para>
	/// </remarks>
	public static decimal TasaCanonica(this CodigoTarifaIva codigo) => codigo switch
	{
		CodigoTarifaIva.TarifaCeroConCredito       => 0m,
		CodigoTarifaIva.TarifaReducida1            => 1m,
		CodigoTarifaIva.TarifaReducida2            => 2m,
		CodigoTarifaIva.TarifaReducida4            => 4m,
		CodigoTarifaIva.TransitorioCero            => 0m,
		CodigoTarifaIva.TransitorioCuatro          => 4m,
		CodigoTarifaIva.TarifaGeneral              => 13m,
		CodigoTarifaIva.TarifaReducida05           => 0.5m,
		CodigoTarifaIva.Exento                     => 0m,
		CodigoTarifaIva.NoSujeto                   => 0m,
		_ => throw new ArgumentOutOfRangeException(
			nameof(codigo), codigo, "Código de tarifa IVA no reconocido.")
	};
}

/// <summary>
/// Métodos de extensión que exponen el código fiscal oficial de
/// <see cref="CodigoImpuestoAdicional"/>.
/// </summary>
public static class CodigoImpuestoAdicionalExtensiones
{
	/// <summary>
	/// Devuelve el código fiscal de dos dígitos del impuesto adicional.
	/// </summary>
	public static string ACodigoFiscal(this CodigoImpuestoAdicional codigo)
		=> ((int)codigo).ToString("D2", CultureInfo.InvariantCulture);
}

/// <summary>
/// Métodos de extensión que exponen el código fiscal oficial de
/// <see cref="CodigoReferencia"/>.
/// </summary>
public static class CodigoReferenciaExtensiones
{
	/// <summary>
	/// Devuelve el código fiscal de dos dígitos del tipo de documento
	/// referenciado.
	/// </summary>
	public static string ACodigoFiscal(this CodigoReferencia codigo)
		=> ((int)codigo).ToString("D2", CultureInfo.InvariantCulture);
}
