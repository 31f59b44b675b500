/*
 * Checks that an unknown command answers PROGRAMA.COMANDO_DESCONOCIDO naming it, and that a line
 * starting with # gets no response at all.
 */
namespace Evdero.Tests;

public sealed class ProgramaTests
{
    [Fact]
    public async Task Un_comando_desconocido_responde_un_error_que_lo_nombra_y_los_comentarios_se_saltan()
    {
        await using var programa = await ProgramaDePrueba.IniciarAsync();

        await programa.Falla("Nada {}", "PROGRAMA.COMANDO_DESCONOCIDO");
        Assert.Null(await new Despachador(programa.Servicios).EjecutarAsync("# comentario", CancellationToken.None));
    }
}
