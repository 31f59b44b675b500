/*
 * Unit tests for the shared kernel: money arithmetic, backup package names, backup retention
 * selection, and receipt file naming. Each test builds its inputs locally and checks returned
 * values or thrown exceptions. Tests share no state.
 */
using Evdero.SharedKernel;
using Evdero.SharedKernel.Correo;
using Evdero.SharedKernel.Respaldo;

namespace Evdero.Tests;

public sealed class SharedKernelTests
{
    [Fact]
    public void Dinero_suma_y_resta_en_su_moneda_y_rechaza_mezclar_monedas()
    {
        Assert.Equal(Dinero.Crc(1500m), Dinero.Crc(1000m) + Dinero.Crc(500m));
        Assert.Equal(new Dinero(-2m, Moneda.USD), Dinero.Usd(3m) - Dinero.Usd(5m));
        // Adding colones to dollars must throw rather than produce a sum in either currency.
        Assert.Throws<InvalidOperationException>(() => Dinero.Crc(1m) + Dinero.Usd(1m));
    }

    [Fact]
    public void El_nombre_del_paquete_se_lee_de_vuelta_fecha_cuenta_y_terminal()
    {
        var ahora = new DateTimeOffset(2026, 12, 10, 14, 30, 15, TimeSpan.Zero);
        // The generated name encodes account T1, terminal TERM and the timestamp down to the
        // second, so all three must read back unchanged.
        var nombre = NombrePaqueteRespaldo.Generar("T1", "TERM", ahora);

        Assert.True(NombrePaqueteRespaldo.TryLeerFecha(nombre, out var fecha));
        Assert.Equal(ahora, fecha);
        Assert.Equal("TERM", NombrePaqueteRespaldo.LeerTerminalId(nombre, "T1"));
        Assert.True(NombrePaqueteRespaldo.PerteneceA(nombre, "T1", "TERM"));
        Assert.False(NombrePaqueteRespaldo.PerteneceALaCuenta(nombre, "T2"));
        // A name with a different leading segment is not parsed, even though the rest of it looks
        // like a package name.
        Assert.False(NombrePaqueteRespaldo.TryLeerFecha("otro-2026-12-10-143015-T1-TERM.llarbak", out _));
    }

    [Fact]
    public void La_retencion_conserva_el_mas_reciente_de_cada_dia_semana_y_mes_hasta_su_cuota()
    {
        var inicio = new DateTimeOffset(2026, 1, 1, 8, 0, 0, TimeSpan.Zero);
        // Two backups per day, at 08:00 and 12:00, over 60 days from 1 January: 120 entries, the
        // newest on 1 March at 12:00.
        var respaldos = Enumerable.Range(0, 60)
            .SelectMany(d => new[] { inicio.AddDays(d), inicio.AddDays(d).AddHours(4) })
            .Select(f => new RespaldoExistente($"r-{f:yyyyMMddHH}", f))
            .ToList();

        var sobrantes = NombresDe(SelectorRetencion.Sobrantes(respaldos, new PoliticaRetencion(3, 2, 3)));
        // The kept entries are everything not returned as surplus, sorted so the expected list can
        // be written in a fixed order.
        var conservados = respaldos.Select(r => r.Ruta).Except(sobrantes).Order().ToList();

        // Dias 60, 59 y 58 (el mas reciente de cada uno), el ultimo de la semana anterior y el ultimo de enero.
        Assert.Equal(["r-2026013112", "r-2026022212", "r-2026022712", "r-2026022812", "r-2026030112"], conservados);
        // Con cuotas en cero, el mas reciente se conserva igual.
        Assert.Equal(respaldos.Count - 1, SelectorRetencion.Sobrantes(respaldos, new PoliticaRetencion(0, 0, 0)).Count);
    }

    [Fact]
    public void Componer_nombra_pdf_xml_y_respuesta_sin_caracteres_prohibidos_y_con_tope_de_largo()
    {
        var fecha = new DateTimeOffset(2026, 3, 5, 12, 0, 0, TimeSpan.Zero);
        var (pdf, xml, respuesta) = NombresArchivoComprobante.Componer("Factura", "Soda <La> Esquina", fecha);

        Assert.StartsWith("Factura Soda -La- Esquina ", pdf);
        Assert.EndsWith(".pdf", pdf);
        Assert.Equal(pdf[..^4] + ".xml", xml);
        Assert.StartsWith("Respuesta Hacienda Soda -La- Esquina ", respuesta);

        // A 400-character name with a key and the last flag set must be shortened to the cap while
        // keeping the key and the extension at the end. The same flag with a null key throws.
        var (largo, _, _) = NombresArchivoComprobante.Componer("Factura", new string('x', 400), fecha, "00100001010000000042", true);
        Assert.True(largo.Length <= NombresArchivoComprobante.MaximoCaracteresPorArchivo);
        Assert.EndsWith("00100001010000000042.pdf", largo);
        Assert.Throws<ArgumentException>(() => NombresArchivoComprobante.Componer("Factura", "X", fecha, null, true));
    }

    private static List<string> NombresDe(IReadOnlyList<RespaldoExistente> respaldos) => respaldos.Select(r => r.Ruta).ToList();
}
