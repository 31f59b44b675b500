/*
 * Represents a tenant's registered cryptographic key by its SHA-256 fingerprint and expiry date,
 * created only through RegistrarNueva, which rejects blank fingerprints and keys already expired
 * on their creation day. Later, ValidarVigente checks expiry against a given date and
 * MarcarReemplazada moves the key out of its initial Activa state.
 */
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Domain;

public sealed class LlaveCriptografica : EntidadBase
{
    private LlaveCriptografica(
        ByteAether.Ulid.Ulid tenantId,
        AmbienteFiscal ambiente,
        OrigenLlave origen,
        string huellaSha256,
        DateOnly fechaVencimiento,
        DateTimeOffset creadaEn)
    {
        TenantId = tenantId;
        Ambiente = ambiente;
        Origen = origen;
        HuellaSha256 = huellaSha256;
        FechaVencimiento = fechaVencimiento;
        Estado = EstadoLlaveCriptografica.Activa;
        CreadaEn = creadaEn;
    }
    /// <summary>
    /// This parameterless constructor skips every check, and null! only silences the nullability
    /// warning, so HuellaSha256 stays null until something assigns it.
    /// </summary>
    private LlaveCriptografica()
    {
        HuellaSha256 = null!;
    }
    public static Result<LlaveCriptografica> RegistrarNueva(
        ByteAether.Ulid.Ulid tenantId,
        AmbienteFiscal ambiente,
        OrigenLlave origen,
        string huellaSha256,
        DateOnly fechaVencimiento,
        DateTimeOffset creadaEn)
    {
        if (string.IsNullOrWhiteSpace(huellaSha256))
        {
            return Result.Fallido<LlaveCriptografica>(
                "FACTURACION.HUELLA_LLAVE_INVALIDA",
                "La huella del certificado no puede estar vacía.");
        }

        // The day is taken from creadaEn in its own offset, and an expiry equal to that day fails.
        // A key created on day D with expiry D is rejected, while expiry D+1 is accepted.
        if (DateOnly.FromDateTime(creadaEn.Date) is var hoy && fechaVencimiento <= hoy)
        {
            return Result.Fallido<LlaveCriptografica>(
                "FACTURACION.LLAVE_CRIPTOGRAFICA_VENCIDA_AL_INGRESAR",
                "La llave ya está vencida - no se puede registrar una llave que nació vencida.");
        }

        return Result.Exitoso(
            new LlaveCriptografica(tenantId, ambiente, origen, huellaSha256, fechaVencimiento, creadaEn));
    }

    public Result ValidarVigente(DateOnly fechaActual)
    {
        // The comparison is strictly greater, so a key is still valid on its expiry day itself and
        // fails only from the next day.
        if (fechaActual > FechaVencimiento)
        {
            return Result.Fallido(
                "FACTURACION.LLAVE_CRIPTOGRAFICA_VENCIDA",
                $"La llave criptográfica venció el {FechaVencimiento:yyyy-MM-dd}.");
        }

        return Result.Exitoso();
    }

    public void MarcarReemplazada()
    {
        Estado = EstadoLlaveCriptografica.Reemplazada;
    }

    public ByteAether.Ulid.Ulid TenantId { get; private set; }
    public AmbienteFiscal Ambiente { get; private set; }
    public OrigenLlave Origen { get; private set; }
    public string HuellaSha256 { get; private set; }
    public DateOnly FechaVencimiento { get; private set; }
    public EstadoLlaveCriptografica Estado { get; private set; }
    public DateTimeOffset CreadaEn { get; private set; }
}
