using Evdero.SharedKernel;

namespace Evdero;

/// <summary>
/// Lo que el programa entrega a otro modulo cuando el comando <see cref="Comando"/> sale bien (p. ej. el evento de un
/// cobro a la Caja), en el mismo alcance. Si la entrega falla, la linea responde su error.
/// </summary>
public sealed record Reaccion(string Comando, Func<IServiceProvider, Result, CancellationToken, Task<Result>> Ejecutar);
