using Evdero;

// Evdero: punto de venta para restaurantes. Lee comandos de la entrada estandar, uno por linea
// ("<Nombre> <json>"), y responde cada uno con una linea JSON.
var carpetaDatos = args.SkipWhile(a => a != "--datos").Skip(1).FirstOrDefault()
    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Evdero");

// --restaurar <paquete>: la carpeta de datos toma el contenido del paquete antes de que nada abra la base.
if (args.SkipWhile(a => a != "--restaurar").Skip(1).FirstOrDefault() is { } paquete)
{
    var restaurado = Respaldos.Restaurar(paquete, carpetaDatos);
    Console.WriteLine(Despachador.Responder(restaurado));
    if (restaurado.EsFallido)
        return 1;
}

await using var proveedor = Composicion.Crear(carpetaDatos);
await Composicion.IniciarAsync(proveedor, CancellationToken.None);

var despachador = new Despachador(proveedor);
while (Console.ReadLine() is { } linea)
{
    var respuesta = await despachador.EjecutarAsync(linea, CancellationToken.None);
    if (respuesta is not null)
        Console.WriteLine(respuesta);
}
return 0;
