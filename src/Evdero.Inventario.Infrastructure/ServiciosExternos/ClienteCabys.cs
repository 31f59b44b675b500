/*
 * Looks up CABYS codes for a search term over HTTP and returns them as a Result instead of
 * throwing. The term is checked first, and then a tenant must be in the session, because the
 * tenant and the optional branch select the configuration that supplies the API URL and the
 * timeout. The GET runs under a token that combines the caller's cancellation with that timeout,
 * and each JSON item is copied into a ResultadoCabys. Network, cancellation and JSON parsing
 * failures become one failure code that tells the user to type the code by hand.
 */
using System.Net.Http.Json;
using System.Text.Json.Serialization;
using Evdero.Inventario.Application.Configuracion;
using Evdero.Inventario.Application.Puertos;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Inventario.Infrastructure.ServiciosExternos;

// Cliente de la API de CABYS de Hacienda. La URL y el timeout salen de la configuracion del Tenant;
// si Hacienda no responde, el alta de un item queda a mano por codigo. La respuesta se convierte a un
// DTO propio, nada de nombres ajenos.
public sealed class ClienteCabys : IProveedorCabys
    {
        private readonly HttpClient _http;
        private readonly IProveedorConfiguracion _configuracion;
        private readonly IContextoSesion _sesion;

        public ClienteCabys(HttpClient http, IProveedorConfiguracion configuracion, IContextoSesion sesion)
        {
            _http = http;
            _configuracion = configuracion;
            _sesion = sesion;
        }

        public async Task<Result<IReadOnlyList<ResultadoCabys>>> BuscarAsync(string termino, CancellationToken ct)
        {
            if (string.IsNullOrWhiteSpace(termino))
                return Result.Fallido<IReadOnlyList<ResultadoCabys>>("INVENTARIO.CABYS_TERMINO_VACIO", "Escribí un término de búsqueda.");

            // Only the tenant is required; SucursalId may be null and is passed on unchanged to
            // the configuration lookup.
            if (!_sesion.TenantId.HasValue)
                return Result.Fallido<IReadOnlyList<ResultadoCabys>>("INVENTARIO.CABYS_SIN_SESION", "No hay sesión activa.");

            ConfiguracionInventario cfg = _configuracion.Obtener<ConfiguracionInventario>(
                new ContextoConfiguracion(_sesion.TenantId.Value, _sesion.SucursalId));

            // With TimeoutCabysSegundos at 10, the request is cancelled after 10 seconds, or
            // earlier if ct fires; a cancellation by the caller is also reported as
            // CABYS_NO_DISPONIBLE rather than thrown.
            try
            {
                using CancellationTokenSource timeoutCts = new(TimeSpan.FromSeconds(cfg.TimeoutCabysSegundos));
                using CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(ct, timeoutCts.Token);

                // The term is escaped, so "café molido" is sent as ?q=caf%C3%A9%20molido.
                string url = cfg.UrlApiCabys + "?q=" + Uri.EscapeDataString(termino);
                RespuestaCabys? respuesta = await _http.GetFromJsonAsync<RespuestaCabys>(url, linkedCts.Token);

                List<ResultadoCabys> resultados = new List<ResultadoCabys>();
                // A null body or a missing cabys array gives a successful, empty list.
                resultados.AddRange((respuesta?.Cabys ?? new List<ItemCabys>()).Select(c =>
                    new ResultadoCabys(c.Codigo, c.Descripcion, c.Impuesto)));
                return Result.Exitoso<IReadOnlyList<ResultadoCabys>>(resultados);
            }
            catch (Exception ex) when (ex is HttpRequestException or OperationCanceledException or System.Text.Json.JsonException)
            {
                // Exceptions of any other type are not caught here and reach the caller.
                return Result.Fallido<IReadOnlyList<ResultadoCabys>>(
                    "INVENTARIO.CABYS_NO_DISPONIBLE",
                    "No se pudo consultar CABYS (sin conexión o Hacienda no respondió). Podés escribir el código a mano.");
            }
        }

        // Forma de la respuesta de la API de CABYS — se traduce en la frontera.
        private sealed class RespuestaCabys
        {
            [JsonPropertyName("total")]
            public int Total { get; set; }

            [JsonPropertyName("cabys")]
            public List<ItemCabys>? Cabys { get; set; }
        }

        private sealed class ItemCabys
        {
            [JsonPropertyName("codigo")]
            public string Codigo { get; set; } = "";

            [JsonPropertyName("descripcion")]
            public string Descripcion { get; set; } = "";

            [JsonPropertyName("impuesto")]
            public decimal Impuesto { get; set; }
        }
    }
