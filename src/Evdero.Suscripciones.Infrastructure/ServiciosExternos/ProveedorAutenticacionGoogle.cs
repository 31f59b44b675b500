/*
 * Runs Google's desktop OAuth sign-in and turns its result into a checked Google identity.
 * AutenticarAsync hands the client secrets, the openid/email/profile scopes and a fresh in-memory
 * token store to the Google authorization broker. It then takes the id_token from the returned
 * credential and validates it before reading email, name and subject. Every failure, from
 * cancellation to a rejected id_token, comes back as a failed Result with its own code instead of
 * an exception.
 */
using Google.Apis.Auth;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Util.Store;
using Evdero.Suscripciones.Application.Puertos;
using Evdero.SharedKernel;

namespace Evdero.Suscripciones.Infrastructure.ServiciosExternos;

/// <summary>
/// Keeps tokens in a dictionary for the life of one instance. Values are stored as object and cast
/// back on read, so reading a key as a type other than the one stored throws.
/// </summary>
internal sealed class AlmacenTokenEnMemoria : IDataStore
{
    private readonly Dictionary<string, object?> _valores = [];

    public Task StoreAsync<T>(string key, T value)
    {
        _valores[key] = value;
        return Task.CompletedTask;
    }

    public Task DeleteAsync<T>(string key)
    {
        _valores.Remove(key);
        return Task.CompletedTask;
    }

    public Task<T?> GetAsync<T>(string key) =>
        Task.FromResult(_valores.TryGetValue(key, out var valor) ? (T?)valor : default);

    public Task ClearAsync()
    {
        _valores.Clear();
        return Task.CompletedTask;
    }
}

// Inicio de sesión con Google desde el escritorio: los tokens se guardan sólo en memoria
// y el id_token devuelto se valida antes de entregar la identidad.
public sealed class ProveedorAutenticacionGoogle : IProveedorAutenticacionGoogle
{
    private static readonly string[] Scopes = ["openid", "email", "profile"];
    private readonly ClientSecrets _credenciales;

    public ProveedorAutenticacionGoogle(ClientSecrets credenciales)
    {
        _credenciales = credenciales;
    }

    public async Task<Result<IdentidadGoogle>> AutenticarAsync(CancellationToken ct)
    {
        UserCredential credencial;
        try
        {
            // A new store is created on every call, so no token from an earlier sign-in can be
            // found and each call goes through the full authorization. "usuario-evdero" is the key
            // the broker files the token under.
            credencial = await GoogleWebAuthorizationBroker.AuthorizeAsync(
                _credenciales,
                Scopes,
                "usuario-evdero",
                ct,
                new AlmacenTokenEnMemoria());
        }
        catch (OperationCanceledException)
        {
            // Cancellation is caught before the general handler, which would otherwise report it
            // as a connection failure.
            return Result.Fallido<IdentidadGoogle>(
                "SUSCRIPCIONES.GOOGLE_CANCELADO",
                "Se canceló el inicio de sesión con Google.");
        }
        catch (Exception ex) when (ex is not OutOfMemoryException && ex is not StackOverflowException)
        {
            return Result.Fallido<IdentidadGoogle>(
                "SUSCRIPCIONES.GOOGLE_FALLO",
                "No se pudo completar el inicio de sesión con Google. Revisá tu conexión a internet e intentá de nuevo.");
        }

        var idToken = credencial.Token.IdToken;
        // Without an id_token there are no identity claims to validate, so the sign-in fails here.
        if (idToken is null)
        {
            return Result.Fallido<IdentidadGoogle>(
                "SUSCRIPCIONES.GOOGLE_SIN_IDENTIDAD",
                "Google no devolvió los datos de identidad esperados.");
        }

        try
        {
            var payload = await GoogleJsonWebSignature.ValidateAsync(idToken);
            return Result.Exitoso(new IdentidadGoogle(payload.Email, payload.Name, payload.Subject, idToken));
        }
        // id_token con firma/aud/iss/exp inválidos.
        catch (Exception ex) when (ex is not OutOfMemoryException && ex is not StackOverflowException)
        {
            return Result.Fallido<IdentidadGoogle>(
                "SUSCRIPCIONES.GOOGLE_TOKEN_INVALIDO",
                "No se pudo verificar la identidad devuelta por Google. Revisá tu conexión a internet e intentá de nuevo.");
        }
    }
}
