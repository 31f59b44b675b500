using System.Reflection;
using System.Text.RegularExpressions;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Configuracion.Application.Servicios;

/// <summary>
/// Lee por reflexión las propiedades <c>[OpcionConfiguracion]</c> de una clase de opciones: su clave
/// <c>MODULO.NOMBRE</c> (la clase sin el prefijo <c>Configuracion</c> y la propiedad, en mayúsculas con guion
/// bajo) y su tipo de dato ya resuelto.
/// </summary>
public static class MapeadorOpciones
{
    private const string Prefijo = "Configuracion";

    /// <summary>Una propiedad de opción con su clave, módulo y tipo de dato resuelto.</summary>
    public sealed record OpcionMapeada(
        string Clave,
        string Modulo,
        TipoDatoOpcion TipoDato,
        OpcionConfiguracionAttribute Atributo,
        PropertyInfo Propiedad);

    public static IReadOnlyList<OpcionMapeada> Mapear(Type tipo)
    {
        // "ConfiguracionVentas" yields module "VENTAS". A type without the prefix uses its full
        // name.
        var nombre = tipo.Name.StartsWith(Prefijo, StringComparison.Ordinal) ? tipo.Name[Prefijo.Length..] : tipo.Name;
        var modulo = EnMayusculas(nombre);
        var opciones = new List<OpcionMapeada>();
        // Only public instance properties are read. Those without the attribute are ignored.
        foreach (var propiedad in tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            var atributo = propiedad.GetCustomAttribute<OpcionConfiguracionAttribute>();
            if (atributo is null)
                continue;

            // The key has the form MODULE.PROPERTY, e.g. "VENTAS.MONTO_MAXIMO".
            opciones.Add(new OpcionMapeada($"{modulo}.{EnMayusculas(propiedad.Name)}", modulo,
                Resolver(atributo.Tipo, propiedad.PropertyType), atributo, propiedad));
        }

        return opciones;
    }

    /// <summary>El tipo declarado, o el que corresponde al tipo de la propiedad cuando se declaró Inferido.</summary>
    private static TipoDatoOpcion Resolver(TipoDatoOpcion declarado, Type tipo)
    {
        if (declarado != TipoDatoOpcion.Inferido)
            return declarado;
        if (tipo == typeof(string)) return TipoDatoOpcion.Texto;
        // int and long both map to Numero.
        if (tipo == typeof(int) || tipo == typeof(long)) return TipoDatoOpcion.Numero;
        if (tipo == typeof(decimal)) return TipoDatoOpcion.NumeroDecimal;
        if (tipo == typeof(bool)) return TipoDatoOpcion.Booleano;
        if (tipo == typeof(Dinero)) return TipoDatoOpcion.Dinero;
        // Any other property type stays Inferido.
        return tipo.IsEnum ? TipoDatoOpcion.Enumerado : TipoDatoOpcion.Inferido;
    }

    /// <summary>
    /// An underscore goes only where a capital follows a lowercase letter or digit: "MontoMaximo"
    /// gives "MONTO_MAXIMO", but "IVAIncluido" gives "IVAINCLUIDO".
    /// </summary>
    private static string EnMayusculas(string nombre) =>
        Regex.Replace(nombre, "(?<=[a-z0-9])(?=[A-Z])", "_").ToUpperInvariant();
}
