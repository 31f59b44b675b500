// Sustituto de los servidores de afuera que llama Evdero: un programa que los sirve en 127.0.0.1, cada uno en su
// archivo, haciendo el trabajo a partir de la peticion. Los archivos que escribe quedan en --carpeta.
namespace Evdero.Stubs.Servidores;

public static class Servidores
{
    /// <summary>
    /// Arma la aplicacion con todos los servidores. <c>--urls http://127.0.0.1:PUERTO</c> elige el puerto (0: uno libre);
    /// <c>--carpeta</c>, donde quedan los correos, codigos y comprobantes recibidos.
    /// </summary>
    public static WebApplication Crear(string[] args)
    {
        var app = WebApplication.CreateBuilder(args).Build();
        var carpeta = Directory.CreateDirectory(app.Configuration["carpeta"] ?? Path.Combine(Path.GetTempPath(), "evdero-servidores")).FullName;
        app.MapGet("/", () => "Servidores sustitutos de Evdero");
        ServidorCabys.Mapear(app, carpeta);
        ServidorImpresora.Mapear(app, carpeta);
        ServidorHacienda.Mapear(app, carpeta);
        _ = carpeta;
        ServidorCuentaCentral.Mapear(app, carpeta);
        ServidorContribuyentes.Mapear(app, carpeta);
        ServidorCorreo.Mapear(app, carpeta);
        return app;
    }

    public static void Main(string[] args) => Crear(args).Run();
}
