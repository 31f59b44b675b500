/*
 * Registers a tenant's signing key for one fiscal environment. It reads the .p12 file from disk
 * and has the certificate reader extract its fingerprint and expiry with the PIN. It then creates
 * the domain key record and stores the file (base64) and the PIN as secret settings. Finally it
 * retires the currently active key and adds the new one. Only a tenant is required in the session,
 * not a branch or till.
 */
using Evdero.Facturacion.Application.Configuracion;
using Evdero.Facturacion.Application.Puertos;
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Facturacion.Application.Features.RegistrarLlaveCriptografica;

/// <summary>La llave criptográfica (.p12 en <paramref name="RutaP12"/>) y su PIN para firmar en el ambiente dado.</summary>
public sealed record RegistrarLlaveCriptograficaCommand(AmbienteFiscal Ambiente, string RutaP12, string Pin, OrigenLlave Origen = OrigenLlave.Propia);

public sealed record LlaveRegistradaDto(string HuellaSha256, DateOnly FechaVencimiento);

public sealed class RegistrarLlaveCriptograficaHandler(
    ILectorCertificado lector,
    ILlaveCriptograficaRepository llaves,
    IAlmacenCredencialesFiscales credenciales,
    IContextoSesion sesion,
    TimeProvider reloj)
{
    public async Task<Result<LlaveRegistradaDto>> Handle(RegistrarLlaveCriptograficaCommand command, CancellationToken ct)
    {
        if (!sesion.HaySesionActiva || sesion.TenantId is not { } tenant)
            return Result.Fallido<LlaveRegistradaDto>("FACTURACION.SIN_SESION", "No hay una sesión activa.");
        if (!File.Exists(command.RutaP12))
            return Result.Fallido<LlaveRegistradaDto>("FACTURACION.ARCHIVO_P12_NO_ENCONTRADO", $"No existe el archivo '{command.RutaP12}'.");

        // The bytes are read once and used both for reading the certificate and for storing it.
        var contenido = await File.ReadAllBytesAsync(command.RutaP12, ct);
        // A wrong PIN or an unreadable container comes back as a failure from the reader and stops
        // the registration before anything is stored.
        var info = lector.Leer(contenido, command.Pin);
        if (info.EsFallido)
            return Result.Fallido<LlaveRegistradaDto>(info.Error!);

        // Domain rules on the fingerprint, expiry and environment are applied here, still before
        // any secret is written.
        var nueva = LlaveCriptografica.RegistrarNueva(tenant, command.Ambiente, command.Origen, info.Valor.HuellaSha256, info.Valor.FechaVencimiento, reloj.GetUtcNow());
        if (nueva.EsFallido)
            return Result.Fallido<LlaveRegistradaDto>(nueva.Error!);

        // The PIN is saved only if the file was saved; whichever save fails first is the error
        // returned.
        var guardada = await credenciales.GuardarAsync(ClavesCredencialesFiscales.LlaveP12(command.Ambiente), Convert.ToBase64String(contenido), ct);
        if (guardada.EsExitoso)
            guardada = await credenciales.GuardarAsync(ClavesCredencialesFiscales.PinLlaveP12(command.Ambiente), command.Pin, ct);
        if (guardada.EsFallido)
            return Result.Fallido<LlaveRegistradaDto>(guardada.Error!);

        // La anterior se reemplaza antes de agregar la nueva: hay una sola activa por tenant y ambiente.
        if (await llaves.ObtenerActivaAsync(tenant, command.Ambiente, ct) is { } anterior)
        {
            // The old key is marked and saved first, so the later save of the new key does not
            // meet two active keys for the same tenant and environment.
            anterior.MarcarReemplazada();
            await llaves.GuardarCambiosAsync(ct);
        }

        await llaves.AgregarAsync(nueva.Valor, ct);
        // GuardarCambiosAsync reports success as a bool; false is read as another active key
        // already existing for this environment.
        if (!await llaves.GuardarCambiosAsync(ct))
            return Result.Fallido<LlaveRegistradaDto>("FACTURACION.LLAVE_ACTIVA_DUPLICADA", "Ya hay otra llave activa para este ambiente.");
        return Result.Exitoso(new LlaveRegistradaDto(info.Valor.HuellaSha256, info.Valor.FechaVencimiento));
    }
}
