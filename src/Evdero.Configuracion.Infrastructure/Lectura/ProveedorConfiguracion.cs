/*
 * Builds typed settings objects for a tenant and, optionally, a branch, by reading option
 * definitions and stored values from the database. Each requested type is mapped to option keys,
 * and the instance is obtained through the cache with a factory that does the database work. A
 * branch value wins over a tenant-wide value. Country-level options with no stored value fall back
 * to the tenant's country template that is currently in effect. Properties with no value, or whose
 * text cannot be converted, keep the defaults from the type's constructor.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using Evdero.Configuracion.Application;
using Evdero.Configuracion.Application.Servicios;
using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Infrastructure.Persistencia;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Configuracion.Infrastructure.Lectura;

public sealed class ProveedorConfiguracion : IProveedorConfiguracion
{
    private readonly IDbContextFactory<ConfiguracionDbContext> _fabricaDb;
    private readonly CacheConfiguracion _cache;
    private readonly TimeProvider _reloj;

    public ProveedorConfiguracion(
        IDbContextFactory<ConfiguracionDbContext> fabricaDb,
        CacheConfiguracion cache,
        TimeProvider reloj)
    {
        _fabricaDb = fabricaDb;
        _cache = cache;
        _reloj = reloj;
    }

    /// <summary>
    /// Construir runs only when the cache invokes the factory; the cache key is the context plus
    /// the requested type.
    /// </summary>
    public T Obtener<T>(ContextoConfiguracion contexto) where T : class, new()
        => (T)_cache.ObtenerOCrear(contexto, typeof(T), () => Construir<T>(contexto));

    private T Construir<T>(ContextoConfiguracion contexto) where T : class, new()
    {
        var instancia = new T();
        var opciones = MapeadorOpciones.Mapear(typeof(T));
        // A type with no mapped options is returned as a fresh default instance without opening a
        // database context.
        if (opciones.Count == 0)
            return instancia;

        using var db = _fabricaDb.CreateDbContext();
        var claves = opciones.Select(o => o.Clave).ToList();

        // Obsolete definitions are excluded, so their options keep their defaults even when values
        // are stored.
        var definiciones = db.Definiciones.AsNoTracking()
            .Where(d => claves.Contains(d.Clave) && !d.EsObsoleta)
            .Select(d => new { d.Id, d.Clave, d.Nivel })
            .ToList();

        var idsDefiniciones = definiciones.Select(d => d.Id).ToList();
        // A value applies if it is tenant-wide (no branch) or belongs to the context's branch.
        // Other branches' rows are never loaded.
        var valores = db.Valores.AsNoTracking()
            .Where(v => v.TenantId == contexto.TenantId
                        && idsDefiniciones.Contains(v.DefinicionOpcionId)
                        && (v.SucursalId == null || v.SucursalId == contexto.SucursalId))
            .ToList();

        PlantillaPais? plantilla = null;
        var plantillaResuelta = false;

        foreach (var opcion in opciones)
        {
            var definicion = definiciones.FirstOrDefault(d => d.Clave == opcion.Clave);
            if (definicion is null)
                continue;

            var serie = valores.Where(v => v.DefinicionOpcionId == definicion.Id).ToList();
            // Because of the filter above, any row with a branch here is the current branch's. It
            // takes precedence over the tenant-wide row.
            var valorEnSucursal = serie.FirstOrDefault(v => v.SucursalId is not null);
            var valorPlantilla = valorEnSucursal ?? serie.FirstOrDefault(v => v.SucursalId is null);
            var serializado = valorPlantilla?.ValorSerializado;

            if (serializado is null && definicion.Nivel == NivelConfiguracion.Pais)
            {
                // The template is looked up at most once per build, even when several
                // country-level options need it, and even if the lookup returns null.
                if (!plantillaResuelta)
                {
                    plantilla = ResolverPlantillaVigente(db, contexto.TenantId);
                    plantillaResuelta = true;
                }
                serializado = plantilla?.Valores.FirstOrDefault(v => v.ClaveOpcion == opcion.Clave)?.ValorSerializado;
            }

            if (serializado is not null)
                AsignarPropiedad(instancia, opcion, serializado);
        }

        return instancia;
    }

    private PlantillaPais? ResolverPlantillaVigente(ConfiguracionDbContext db, ByteAether.Ulid.Ulid tenantId)
    {
        // The template is chosen from the tenant-wide value stored for the country key. A missing
        // definition or a blank value means there is no template.
        var definicionPais = db.Definiciones.AsNoTracking().FirstOrDefault(d => d.Clave == ClavesConfiguracion.Pais);
        if (definicionPais is null)
            return null;

        var pais = db.Valores.AsNoTracking()
            .Where(v => v.TenantId == tenantId
                        && v.DefinicionOpcionId == definicionPais.Id
                        && v.SucursalId == null)
            .Select(v => v.ValorSerializado)
            .FirstOrDefault();

        if (string.IsNullOrWhiteSpace(pais))
            return null;

        var ahora = _reloj.GetUtcNow();
        // Among templates for that country already in effect, the newest wins. With start times t1
        // < t2 and now between them, the t1 template is used.
        return db.Plantillas.AsNoTracking()
            .Include(p => p.Valores)
            .Where(p => p.CodigoPais == pais && p.VigenteDesde <= ahora)
            .OrderByDescending(p => p.VigenteDesde)
            .FirstOrDefault();
    }

    private static void AsignarPropiedad(object instancia, MapeadorOpciones.OpcionMapeada opcion, string serializado)
    {
        var tipo = opcion.Propiedad.PropertyType;
        try
        {
            object valor;
            // Numbers are parsed with the invariant culture, so "1.5" is read the same on any
            // server locale. bool.Parse accepts "true" or "false" in any letter case.
            if (tipo == typeof(string)) valor = serializado;
            else if (tipo == typeof(bool)) valor = bool.Parse(serializado);
            else if (tipo == typeof(int)) valor = int.Parse(serializado, System.Globalization.CultureInfo.InvariantCulture);
            else if (tipo == typeof(long)) valor = long.Parse(serializado, System.Globalization.CultureInfo.InvariantCulture);
            else if (tipo == typeof(decimal)) valor = decimal.Parse(serializado, System.Globalization.CultureInfo.InvariantCulture);
            else if (tipo == typeof(Dinero))
            {
                var dinero = ValidadorValorSerializado.DeserializarDinero(serializado);
                // A failed money deserialization leaves the property unchanged. Unsupported
                // property types are skipped the same way.
                if (dinero.EsFallido)
                    return;
                valor = dinero.Valor!;
            }
            else if (tipo.IsEnum) valor = Enum.Parse(tipo, serializado);
            else return;

            // Parse errors are caught below, so bad stored text leaves the default value in place
            // instead of failing the whole build.
            opcion.Propiedad.SetValue(instancia, valor);
        }
        catch (Exception ex) when (ex is FormatException or OverflowException or ArgumentException)
        {
        }
    }
}
