using ByteAether.Ulid;
using Evdero.PuntoDeVenta.Application.Puertos;
using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;

/// <summary>Handler del comando AgregarLinea: autoriza (POS.AGREGAR_ITEM), trae la cuenta propia
/// del operador (borde de confianza, SAST) y la línea del catálogo ya resuelta, agrega al agregado
/// y guarda.</summary>
namespace Evdero.PuntoDeVenta.Application.Features.AgregarLinea;

/// <summary>Agrega una línea de catálogo a una cuenta abierta. Conserva identidad: el catálogo
/// (fiscalidad de la línea) y el operador-cajero vienen de las mismas fuentes autorizadas —PIN y
/// catálogo— y nunca del parámetro del comando (OWASP API1).
/// El control de qué cuentas puede tocar este operador —no sólo la sucursal sino además
/// si la cuenta es suya— es de la query del repo, no del agregado.</summary>
public sealed class AgregarLineaHandler
{
    private readonly GuardiaPos guardia;

    private readonly BuscadorCuentas buscador;

    private readonly ICuentaRepository cuentas;

    private readonly IProveedorCatalogo catalogo;

    public AgregarLineaHandler(
        GuardiaPos guardia,
        BuscadorCuentas buscador,
        ICuentaRepository cuentas,
        IProveedorCatalogo catalogo)
    {
        this.guardia = guardia;
        this.buscador = buscador;
        this.cuentas = cuentas;
        this.catalogo = catalogo;
    }

    /// <summary>
    /// Returns the Id of the new line, or of the existing line the quantity was stacked onto.
    /// </summary>
    public async Task<Result<Ulid>> Handle(AgregarLineaCommand comando, CancellationToken ct)
    {
        var autorizado = await guardia.AutorizarAsync("POS.AGREGAR_ITEM", ct);
        if (autorizado.EsFallido)
            return Result.Fallido<Ulid>(autorizado.Error);
        // The account is read through the operator's branch. An account from another branch fails
        // here, before the catalog is queried.
        var cuenta = await buscador.ObtenerDeSucursalAsync(autorizado.Valor, comando.CuentaId, ct);
        if (cuenta.EsFallido)
            return Result.Fallido<Ulid>(cuenta.Error);
        // Name, price and tax data come only from the catalog. From the command, only the product
        // Id, the quantity and the stacking flag are used.
        var producto = await catalogo.ObtenerParaVentaAsync(comando.ProductoVentaId, ct);
        if (producto is null)
            return Result.Fallido<Ulid>("POS.PRODUCTO_NO_DISPONIBLE", "El producto no existe o no está disponible para la venta.");
        if (comando.PermitirApilar)
        {
            // Apilar no pasa por Cuenta.AgregarLinea: una cuenta cerrada o anulada no admite más cantidad.
            var abierta = cuenta.Valor.ExigirAbierta();
            if (abierta.EsFallido)
                return Result.Fallido<Ulid>(abierta.Error);
            // The lookup receives product, name, base price and service flag as the catalog gives
            // them now.
            var apilable = cuenta.Valor.BuscarLineaApilable(
                producto.ProductoVentaId, producto.Nombre, producto.PrecioBase, producto.AplicaServicio10);
            if (apilable is not null)
            {
                // The new quantity is the old one plus the requested one; CambiarCantidad decides
                // whether it is valid. On failure, nothing is saved.
                var apilada = apilable.CambiarCantidad(apilable.Cantidad + comando.Cantidad);
                if (apilada.EsFallido)
                    return Result.Fallido<Ulid>(apilada.Error);
                // Stacking creates no entity, so saving the tracked changes is enough.
                await cuentas.GuardarCambiosAsync(ct);
                return Result.Exitoso(apilable.Id);
            }
        }

        // The catalog's tax data is copied into the line when it is sold. The recorded user is the
        // authorized operator, not one from the command.
        var linea = cuenta.Valor.AgregarLinea(
            producto.ProductoVentaId,
            producto.Nombre,
            producto.PrecioBase,
            comando.Cantidad,
            producto.CodigoCabys,
            producto.CodigoTarifaIva,
            producto.TipoImpuestoLetra,
            producto.TasaIva,
            producto.UnidadMedidaFiscal,
            producto.AplicaServicio10,
            autorizado.Valor.UsuarioId,
            [.. producto.ImpuestosAdicionales.Select(i => (i.Codigo, i.TipoCalculo, i.Valor))]);
        if (linea.EsFallido)
            return Result.Fallido<Ulid>(linea.Error);
        await cuentas.GuardarCambiosAsync(ct);
        return Result.Exitoso(linea.Valor.Id);
    }
}
