using System.Globalization;

namespace Evdero.SharedKernel.Respaldo;

/// <summary>
/// Decide qué respaldos conservar según la <see cref="PoliticaRetencion"/> y cuáles
/// borrar. Función pura: recibe la lista y devuelve los sobrantes, sin tocar disco.
/// </summary>
/// <remarks>
/// Esquema grandfather-father-son: el respaldo más reciente se conserva siempre, y
/// cada franja (diaria, semanal y mensual) conserva, por separado, el respaldo más
/// reciente de cada día, semana o mes distinto hasta agotar su cuota. La cuota de
/// cada franja cuenta franjas distintas (días, semanas o meses), no respaldos, de
/// modo que tener varios respaldos el mismo día no desplaza uno de otro día.
/// </remarks>
public static class SelectorRetencion
{
	/// <summary>
	/// Devuelve los respaldos a eliminar: los que ninguna franja necesita conservar.
	/// </summary>
	public static IReadOnlyList<RespaldoExistente> Sobrantes(
		IReadOnlyList<RespaldoExistente> existentes, PoliticaRetencion politica)
	{
		// Guards the ordenados[0] access below, which would throw on an empty list.
		if (existentes.Count == 0)
		{
			return [];
		}

		// Marcar depends on newest-first order. The first backup seen for each period is the one
		// kept, so it is always that period's most recent.
		List<RespaldoExistente> ordenados = existentes.OrderByDescending(r => r.CreadoEn).ToList();

		HashSet<string> conservados = new(StringComparer.Ordinal)
		{
			// La franja diaria siempre toma el más reciente, aun con cuota 0: una
			// política mal configurada nunca deja el parque sin respaldo.
			ordenados[0].Ruta
		};

		Marcar(ordenados, conservados, politica.Diarios, ClaveDia);
		Marcar(ordenados, conservados, politica.Semanales, ClaveSemana);
		Marcar(ordenados, conservados, politica.Mensuales, ClaveMes);

		List<RespaldoExistente> sobrantes = [];
		// Leftovers come out newest first.
		sobrantes.AddRange(ordenados.Where(r => !conservados.Contains(r.Ruta)));
		return sobrantes.AsReadOnly();
	}

	/// <summary>
	/// Marca los más recientes cuya clave de franja no esté ya cubierta, hasta agotar
	/// la cuota. Recibe la lista ya ordenada de más reciente a más antiguo.
	/// </summary>
	private static void Marcar(
		List<RespaldoExistente> ordenados,
		HashSet<string> conservados,
		int cuota,
		Func<DateTimeOffset, string> clave)
	{
		HashSet<string> franjasCubiertas = new(StringComparer.Ordinal);

		foreach (RespaldoExistente respaldo in ordenados)
		{
			// A quota of zero or less marks nothing.
			if (franjasCubiertas.Count >= cuota)
			{
				break;
			}

			// Add returns false for a period already covered. Of three backups on one day, only
			// the newest is kept; the other two don't use up quota.
			if (franjasCubiertas.Add(clave(respaldo.CreadoEn)))
			{
				conservados.Add(respaldo.Ruta);
			}
		}
	}

	/// <summary>
	/// Keys use the offset's own clock time, not UTC, so backups with different offsets can fall
	/// into different days.
	/// </summary>
	private static string ClaveDia(DateTimeOffset fecha) =>
		fecha.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

	// Forma canónica ISO 8601: semana 53 del año 2020 para el 1-ene-2021.
	private static string ClaveSemana(DateTimeOffset fecha) =>
		$"{ISOWeek.GetYear(fecha.DateTime)}-W{ISOWeek.GetWeekOfYear(fecha.DateTime):00}";

	private static string ClaveMes(DateTimeOffset fecha) =>
		fecha.ToString("yyyy-MM", CultureInfo.InvariantCulture);
}
