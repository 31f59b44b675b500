namespace Evdero.SharedKernel.Configuracion;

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
    Secreto = 9
}

public enum NivelConfiguracion
{
    InmutablePorLey = 1,
    Preferencial = 2
}
