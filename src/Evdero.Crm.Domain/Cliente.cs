/*
 * Models a tenant's customer, whose state changes only through methods that validate first and
 * return a Result instead of throwing. Crear checks the tax identification, builds the object
 * through the private constructor and then hands name and contact data to ActualizarDatosContacto,
 * so creation and later edits apply the same rules. ActualizarExoneracion replaces every exemption
 * field in one call and clears them all when the flag is false. Text input is trimmed, and Limpio
 * turns blank optional text into null.
 */
using Evdero.SharedKernel;

namespace Evdero.Crm.Domain;

/// <summary>
/// Cliente de un tenant: su identificacion tributaria (unica en el tenant), datos de contacto, direccion fiscal,
/// actividades economicas y datos de exoneracion.
/// </summary>
public sealed class Cliente : EntidadBase
{
    /// <summary>
    /// The limit is checked after Trim, so a 160-character name with surrounding spaces passes and
    /// is stored as 160 characters.
    /// </summary>
    public const int LargoMaximoNombre = 160;

    public Ulid TenantId { get; private set; }
    public IdentificacionTributaria Identificacion { get; private set; } = null!;
    public UbicacionFiscal? Ubicacion { get; private set; }
    public string NombreLegal { get; private set; } = string.Empty;
    public string? NombreComercial { get; private set; }
    public string? Telefono { get; private set; }
    public string? CorreoElectronico { get; private set; }
    public string? Notas { get; private set; }

    public bool TieneExoneracion { get; private set; }
    public string? TipoExoneracion { get; private set; }
    public string? NumeroAutorizacionExoneracion { get; private set; }
    public decimal? PorcentajeExoneracion { get; private set; }
    public DateOnly? FechaVencimientoExoneracion { get; private set; }

    public IReadOnlyList<ActividadEconomica> ActividadesEconomicas { get; private set; } = [];
    public DateTimeOffset? ActividadesActualizadasEn { get; private set; }

    /// <summary>
    /// The only constructor is private, so outside code obtains instances through Crear and its
    /// validation.
    /// </summary>
    private Cliente() { }

    public static Result<Cliente> Crear(
        Ulid tenantId, IdentificacionTributaria identificacion, string nombreLegal, string? nombreComercial,
        string? telefono, string? correoElectronico, UbicacionFiscal? ubicacion, string? notas)
    {
        // The null-conditional access makes a null identificacion fail here with a Result instead
        // of throwing. The length is measured after trimming, so "  123  " counts as 3 characters.
        if (string.IsNullOrWhiteSpace(identificacion?.Numero) || identificacion.Numero.Trim().Length > 20)
            return Result.Fallido<Cliente>("CRM.IDENTIFICACION_INVALIDA", "La identificación es obligatoria y tiene a lo sumo 20 caracteres.");

        // A failed identification check returns before this object exists, so no Cliente is
        // created with a blank number.
        var cliente = new Cliente
        {
            TenantId = tenantId,
            Identificacion = identificacion with { Numero = identificacion.Numero.Trim() },
        };
        var datos = cliente.ActualizarDatosContacto(nombreLegal, nombreComercial, telefono, correoElectronico, ubicacion, notas);
        // If the contact data is invalid, the half-built cliente is discarded and the caller gets
        // that step's error.
        return datos.EsFallido ? Result.Fallido<Cliente>(datos.Error!) : Result.Exitoso(cliente);
    }

    public Result ActualizarDatosContacto(
        string nombreLegal, string? nombreComercial, string? telefono, string? correoElectronico,
        UbicacionFiscal? ubicacion, string? notas)
    {
        if (string.IsNullOrWhiteSpace(nombreLegal) || nombreLegal.Trim().Length > LargoMaximoNombre)
            return Result.Fallido("CRM.NOMBRE_INVALIDO", $"El nombre legal es obligatorio y tiene a lo sumo {LargoMaximoNombre} caracteres.");

        NombreLegal = nombreLegal.Trim();
        // Limpio stores "   " as null and " Tienda " as "Tienda". Ubicacion is stored exactly as
        // given.
        NombreComercial = Limpio(nombreComercial);
        Telefono = Limpio(telefono);
        CorreoElectronico = Limpio(correoElectronico);
        Ubicacion = ubicacion;
        Notas = Limpio(notas);
        return Result.Exitoso();
    }

    public Result ActualizarExoneracion(
        bool tieneExoneracion, string? tipoExoneracion, string? numeroAutorizacionExoneracion,
        decimal? porcentajeExoneracion, DateOnly? fechaVencimientoExoneracion)
    {
        // These checks run only when tieneExoneracion is true. With false, any values pass and are
        // then dropped below.
        if (tieneExoneracion && (string.IsNullOrWhiteSpace(tipoExoneracion) || string.IsNullOrWhiteSpace(numeroAutorizacionExoneracion)))
            return Result.Fallido("CRM.EXONERACION_INCOMPLETA", "Una exoneración necesita su tipo y su número de autorización.");
        // The pattern accepts values above 0 up to and including 100. Null, 0 and 100.01 are
        // rejected.
        if (tieneExoneracion && porcentajeExoneracion is not (> 0m and <= 100m))
            return Result.Fallido("CRM.EXONERACION_PORCENTAJE_INVALIDO", "El porcentaje de exoneración va de 0 a 100.");

        TieneExoneracion = tieneExoneracion;
        // The null-forgiving operator depends on the check above, which ensures the value is not
        // blank whenever the flag is true.
        TipoExoneracion = tieneExoneracion ? tipoExoneracion!.Trim() : null;
        NumeroAutorizacionExoneracion = tieneExoneracion ? numeroAutorizacionExoneracion!.Trim() : null;
        PorcentajeExoneracion = tieneExoneracion ? porcentajeExoneracion : null;
        // The expiry date is not validated, so an active exemption may have no date.
        FechaVencimientoExoneracion = tieneExoneracion ? fechaVencimientoExoneracion : null;
        return Result.Exitoso();
    }

    private static string? Limpio(string? texto) => string.IsNullOrWhiteSpace(texto) ? null : texto.Trim();
}
