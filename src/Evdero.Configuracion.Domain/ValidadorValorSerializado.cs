/*
 * Checks a value stored as text against the option's declared TipoDatoOpcion and reports the
 * outcome as a Result. Texto, Seleccion and MultiSeleccion accept any non-null string. Numeric
 * types parse with the invariant culture, Booleano accepts only exact lowercase literals, and
 * Dinero goes through the same JSON reader that DeserializarDinero exposes. Secreto only checks
 * the shape of the encryption envelope. Most failures share the CONFIG.VALOR_INVALIDO code built
 * by Fallo, while Dinero failures carry CONFIG.DINERO_INVALIDO.
 */
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Configuracion.Domain;

/// <summary>
/// Valida que el valor serializado (almacenado siempre como texto) es
/// consistente con el tipo de dato tipado de la definición de la opción.
/// </summary>
public static class ValidadorValorSerializado
{
    public static Result Validar(TipoDatoOpcion tipoDato, string valorSerializado)
    {
        // Without this check the text types would report success for null.
        if (valorSerializado is null)
        {
            return Fallo(tipoDato, "el valor no puede ser nulo");
        }

        // Entero uses NumberStyles.Integer within the long range: " -5 " passes, but "1,000" and
        // "1.0" fail. Decimal and Porcentaje allow thousands separators and a decimal point, so
        // "1,234.5" parses. Porcentaje bounds are inclusive: "100" passes and "100.01" fails.
        // Booleano is case-sensitive, so "True" fails.
        return tipoDato switch
        {
            TipoDatoOpcion.Texto or TipoDatoOpcion.Seleccion or TipoDatoOpcion.MultiSeleccion
                => Result.Exitoso(),

            TipoDatoOpcion.Entero => long.TryParse(valorSerializado, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out _)
                ? Result.Exitoso()
                : Fallo(tipoDato, "se esperaba un número entero en cultura invariante"),

            TipoDatoOpcion.Decimal => decimal.TryParse(valorSerializado, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out _)
                ? Result.Exitoso()
                : Fallo(tipoDato, "se esperaba un decimal en cultura invariante"),

            TipoDatoOpcion.Porcentaje => decimal.TryParse(valorSerializado, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var porcentaje) && porcentaje >= 0m && porcentaje <= 100m
                ? Result.Exitoso()
                : Fallo(tipoDato, "se esperaba un decimal entre 0 y 100"),

            TipoDatoOpcion.Booleano => valorSerializado == "true" || valorSerializado == "false"
                ? Result.Exitoso()
                : Fallo(tipoDato, "se esperaba \"true\" o \"false\""),

            TipoDatoOpcion.Dinero => ValidarDinero(valorSerializado),

            TipoDatoOpcion.Secreto => ValidarSecreto(valorSerializado),

            _ => Fallo(tipoDato, "tipo de dato no reconocido"),
        };
    }

    /// <summary>
    /// Serializa un <see cref="Dinero"/> al formato canónico de valor (JSON
    /// con cultura invariante) que usan el almacenamiento serializado y la
    /// validación del tipo <c>Dinero</c>.
    /// </summary>
    public static string SerializarDinero(Dinero dinero)
        => $$"""{"monto":{{dinero.Monto.ToString(System.Globalization.CultureInfo.InvariantCulture)}},"moneda":"{{dinero.Moneda}}"}""";

    /// <summary>
    /// Deserializa un valor JSON al tipo de valor <see cref="Dinero"/>.
    /// </summary>
    public static Result<Dinero> DeserializarDinero(string valorSerializado)
    {
        // Only JsonException is caught. Text that is not JSON, such as "{", returns the second
        // message; JSON of the wrong shape returns the first.
        try
        {
            using var documento = System.Text.Json.JsonDocument.Parse(valorSerializado);

            // Requires an object root with a "monto" of JSON kind Number that fits a decimal, and
            // a "moneda" string accepted by Enum.TryParse<Moneda>. A quoted amount like "12"
            // fails, and extra properties are ignored.
            if (documento.RootElement.ValueKind != System.Text.Json.JsonValueKind.Object
                || !documento.RootElement.TryGetProperty("monto", out var montoElemento)
                || montoElemento.ValueKind != System.Text.Json.JsonValueKind.Number
                || !montoElemento.TryGetDecimal(out var monto)
                || !documento.RootElement.TryGetProperty("moneda", out var monedaElemento)
                || monedaElemento.ValueKind != System.Text.Json.JsonValueKind.String
                || !Enum.TryParse<Moneda>(monedaElemento.GetString(), out var moneda))
            {
                return Result.Fallido<Dinero>(
                    "CONFIG.DINERO_INVALIDO",
                    """Se esperaba {"monto":número,"moneda":"CRC|USD"}.""");
            }

            return Result.Exitoso(new Dinero(monto, moneda));
        }
        catch (System.Text.Json.JsonException)
        {
            return Result.Fallido<Dinero>("CONFIG.DINERO_INVALIDO", "El valor no es un JSON válido de Dinero.");
        }
    }

    private static Result ValidarDinero(string valorSerializado)
    {
        var resultado = DeserializarDinero(valorSerializado);
        // Discards the parsed Dinero and passes its error through unchanged, so callers see
        // CONFIG.DINERO_INVALIDO rather than the generic code.
        return resultado.EsExitoso ? Result.Exitoso() : Result.Fallido(resultado.Error!);
    }

    /// <summary>
    /// Only the shape is checked (Base64, minimum length, version byte). This cannot confirm that
    /// the value decrypts under any key.
    /// </summary>
    private static Result ValidarSecreto(string valorSerializado)
    {
        return CifradorSecretos.EsSobreValido(valorSerializado)
            ? Result.Exitoso()
            : Fallo(TipoDatoOpcion.Secreto, "el sobre de cifrado no tiene el formato esperado");
    }

    private static Result Fallo(TipoDatoOpcion tipoDato, string detalle)
        => Result.Fallido("CONFIG.VALOR_INVALIDO", $"Valor inválido para el tipo {tipoDato}: {detalle}.");
}
