namespace Evdero.SharedKernel;

/// <summary>
/// Error de negocio con codigo <c>MODULO.CODIGO</c> y mensaje para el usuario.
/// </summary>
public sealed record ErrorDominio(string Codigo, string Mensaje);

/// <summary>
/// Resultado de una operacion sin valor: exitoso, o fallido con su <see cref="ErrorDominio"/>.
/// </summary>
public class Result
{
    /// <summary>
    /// A null error means success, so Exitoso and Fallido differ only in whether an error is given.
    /// </summary>
    protected Result(ErrorDominio? error) => Error = error;

    public ErrorDominio? Error { get; }

    public bool EsExitoso => Error is null;

    public bool EsFallido => Error is not null;

    public static Result Exitoso() => new(null);

    public static Result<T> Exitoso<T>(T valor) => new(valor, null);

    public static Result Fallido(string codigo, string mensaje) => new(new ErrorDominio(codigo, mensaje));

    public static Result Fallido(ErrorDominio error) => new(error);

    /// <summary>
    /// On failure Valor is left as default(T), so it only has meaning when EsExitoso is true.
    /// </summary>
    public static Result<T> Fallido<T>(string codigo, string mensaje) => new(default, new ErrorDominio(codigo, mensaje));

    public static Result<T> Fallido<T>(ErrorDominio error) => new(default, error);
}

/// <summary>
/// Resultado de una operacion que, si es exitosa, devuelve un <typeparamref name="T"/>.
/// </summary>
public sealed class Result<T> : Result
{
    internal Result(T? valor, ErrorDominio? error) : base(error) => Valor = valor;

    public T? Valor { get; }
}
