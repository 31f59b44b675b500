using System.Reflection;

namespace Evdero;

/// <summary>
/// Un modulo del programa: sus ensamblados (donde se buscan handlers e implementaciones de puertos), su
/// DbContext sobre el archivo SQLite compartido, sus clases de opciones (<c>[OpcionConfiguracion]</c>) y el trabajo
/// de arranque que su codigo pide.
/// </summary>
public sealed record Modulo(
    string Nombre,
    Type? DbContext,
    Assembly[] Ensamblados,
    Action<Microsoft.Extensions.DependencyInjection.IServiceCollection>? Registrar = null,
    Func<IServiceProvider, CancellationToken, Task>? AlIniciar = null,
    Type[]? Configuraciones = null);
