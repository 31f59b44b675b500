namespace Evdero.SharedKernel.Configuracion;

/// <summary>
/// Aliases share values, so a switch cannot list an alias beside its original, and ToString may
/// print either name. An unset value is Inferido.
/// </summary>
public enum TipoDatoOpcion
{
    Inferido = 0,
    Texto = 1,
    Numero = 2,
    NumeroDecimal = 3,
    Booleano = 4,
    Ruta = 5,
    Dinero = 6,
    Porcentaje = 7,
    Enumerado = 8,
    Secreto = 9,
    Entero = Numero,
    Decimal = NumeroDecimal,
    Seleccion = Enumerado,
    MultiSeleccion = 10
}

/// <summary>
/// No member maps to 0, so default(NivelConfiguracion) is neither level.
/// </summary>
public enum NivelConfiguracion
{
    InmutablePorLey = 1,
    Preferencial = 2,

    // Nombres con que los modulos declaran sus opciones. Nivel 1: lo fija la ley o la plantilla del pais.
    Nivel1 = InmutablePorLey,
    GlobalParametrica = InmutablePorLey,
    Pais = InmutablePorLey,
    Global = InmutablePorLey,

    // Nivel 2: preferencias que el negocio puede ajustar.
    PorSala = Preferencial,
    PorTenant = Preferencial,
    Sucursal = Preferencial,
    TenantEditable = Preferencial,
    AdminEditable = Preferencial,
    Sistema = Preferencial,
    Host = Preferencial
}
