/*
 * Builds option definition seeds from an options class by reflection and upserts a list of seeds
 * into the definition repository by key. GeneradorDefiniciones maps each option that
 * MapeadorOpciones reports to one seed. RegistrarDefinicionesModuloHandler looks up each seed's
 * key, then creates the missing definitions and updates the existing ones whose metadata differs.
 * It counts both kinds and saves once at the end.
 */
using Evdero.Configuracion.Application.Servicios;
using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Configuracion.Application.Features.RegistrarDefiniciones;

/// <summary>Lee las opciones de una clase de opciones (por reflexión) y las convierte en
/// definiciones listas para registrar.</summary>
public static class GeneradorDefiniciones
{
    public static IReadOnlyList<DefinicionOpcionSemilla> Generar<T>() where T : class =>
        Generar(typeof(T));

    public static IReadOnlyList<DefinicionOpcionSemilla> Generar(Type tipo)
    {
        var definiciones = new List<DefinicionOpcionSemilla>();
        // Seeds keep MapeadorOpciones' order; when the attribute has no Descripcion, the property
        // name becomes the UI description.
        definiciones.AddRange(MapeadorOpciones.Mapear(tipo).Select(opcion => new DefinicionOpcionSemilla(
            opcion.Clave,
            opcion.Modulo,
            opcion.TipoDato,
            opcion.Atributo.Nivel,
            opcion.Atributo.Alcance,
            opcion.Atributo.PermiteOverrideManual,
            opcion.Atributo.Descripcion ?? opcion.Propiedad.Name,
            opcion.Atributo.PermisoRequerido)));
        // Returns a read-only view over the list, so callers cannot add or remove seeds.
        return definiciones.AsReadOnly();
    }
}

public sealed class RegistrarDefinicionesModuloHandler
{
    private readonly IDefinicionOpcionRepository definiciones;

    public RegistrarDefinicionesModuloHandler(IDefinicionOpcionRepository definiciones) => this.definiciones = definiciones;

    /// <summary>Crea las definiciones nuevas y actualiza las ya existentes si su metadato cambió
    /// (UPSERT por clave).</summary>
    public async Task<Result<ResumenRegistroDefiniciones>> Handle(RegistrarDefinicionesModuloCommand comando, CancellationToken ct)
    {
        // These counters become the summary; an existing definition that is unchanged counts in
        // neither.
        var creadas = 0;
        var actualizadas = 0;
        foreach (var semilla in comando.Definiciones)
        {
            var existente = await definiciones.ObtenerPorClaveAsync(semilla.Clave, ct);
            if (existente is null)
            {
                var nueva = DefinicionOpcion.Crear(
                    semilla.Clave, semilla.Modulo, semilla.TipoDato, semilla.Nivel,
                    semilla.Alcance, semilla.PermiteOverrideManual,
                    semilla.DescripcionUi, semilla.PermisoRequerido);
                // A failed Crear ends the whole command at once, returning before
                // GuardarCambiosAsync, so this call saves none of the earlier seeds.
                if (nueva.EsFallido)
                {
                    return Result.Fallido<ResumenRegistroDefiniciones>(nueva.Error);
                }

                await definiciones.AgregarAsync(nueva.Valor, ct);
                creadas++;
                continue;
            }

            // Modulo is not compared, so a seed that differs only in module leaves the existing
            // definition untouched. For example, a seed that differs only in DescripcionUi
            // triggers an update and makes actualizadas 1.
            var metadatoCambio = existente.TipoDato != semilla.TipoDato
                || existente.Nivel != semilla.Nivel
                || existente.Alcance != semilla.Alcance
                || existente.PermiteOverrideManual != semilla.PermiteOverrideManual
                || existente.DescripcionUi != semilla.DescripcionUi
                || existente.PermisoRequerido != semilla.PermisoRequerido;
            if (metadatoCambio)
            {
                existente.ActualizarMetadato(
                    semilla.TipoDato, semilla.Nivel, semilla.Alcance,
                    semilla.PermiteOverrideManual, semilla.DescripcionUi,
                    semilla.PermisoRequerido);
                actualizadas++;
            }
        }

        // Saving happens once after the loop; an empty seed list still saves and returns a summary
        // of 0 created and 0 updated.
        await definiciones.GuardarCambiosAsync(ct);
        return Result.Exitoso(new ResumenRegistroDefiniciones(creadas, actualizadas));
    }
}
