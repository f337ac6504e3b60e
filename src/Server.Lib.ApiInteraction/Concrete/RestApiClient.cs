/*
 * Sends SDK request objects over HTTP and turns failures into typed exceptions. Both public
 * overloads go through SendAsync, which validates the object, puts it in the query for GET and
 * DELETE or in a JSON body otherwise, adds the container's headers and sends. A success response
 * is handed back to the overload, which disposes it; any other status is thrown as
 * ApiException<TFail>.
 */
using System;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Models;

namespace Server.Lib.ApiInteraction.Concrete;

public class RestApiClient : IHttpApiClient
{
    private readonly HttpClientHandler _httpClientHandler;
    private readonly IRequestContainer _requestContainer;

    public RestApiClient(HttpClientHandler httpClientHandler, IRequestContainer requestContainer)
    {
        _httpClientHandler = httpClientHandler;
        _requestContainer = requestContainer;
    }

    public async Task<TResponse> RequestAsync<TResponse, TFail>(string path, object request, HttpMethod? method = null)
        where TFail : struct, Enum
    {
        // A null method means GET; the response is disposed once its JSON body is read.
        using var response = await SendAsync<TFail>(path, request, method ?? HttpMethod.Get);
        return (await response.Content.ReadFromJsonAsync<TResponse>())!;
    }

    public async Task RequestAsync<TFail>(string path, object request, HttpMethod method) where TFail : struct, Enum
    {
        // Only success matters here; the response is disposed unread.
        using var response = await SendAsync<TFail>(path, request, method);
    }

    private async Task<HttpResponseMessage> SendAsync<TFail>(string path, object request, HttpMethod method)
        where TFail : struct, Enum
    {
        // Throws ValidationException before any network call; true checks every validation
        // attribute, not only Required.
        Validator.ValidateObject(request, new ValidationContext(request), true);

        // GET and DELETE send no body, so their fields go into the query; a request with no set
        // fields still gets a bare '?'.
        var inQuery = method == HttpMethod.Get || method == HttpMethod.Delete;
        using var message = new HttpRequestMessage(method, inQuery ? path + ToQuery(request) : path);
        if (!inQuery)
            message.Content = JsonContent.Create(request, request.GetType());
        foreach (var (name, value) in _requestContainer.Headers)
            message.Headers.TryAddWithoutValidation(name, value);

        var response = await _httpClientHandler.Client.SendAsync(message);
        // Not disposed on this path: the calling overload owns and disposes it.
        if (response.IsSuccessStatusCode)
            return response;

        using (response)
        {
            var body = await response.Content.ReadAsStringAsync();
            // Only a body starting with '{' is parsed. With no 'fail' field, or a value
            // Enum.TryParse rejects, Fail ends up null and only the status is known.
            var fail = body.StartsWith('{') ? JsonNode.Parse(body)?["fail"]?.ToString() : null;
            throw new ApiException<TFail>(response.StatusCode, Enum.TryParse(fail, out TFail code) ? code : null);
        }
    }

    private static string ToQuery(object request)
    {
        // Each public property becomes name=value pairs. A collection that is not a string gives
        // one pair per non-null item, and null values are left out. Dates use the round-trip "O"
        // format, and other values use invariant culture, all escaped. For example, UserId 7 with
        // Statuses [Good, Bad] gives UserId=7, Statuses=Good and Statuses=Bad.
        var pairs = from property in request.GetType().GetProperties()
            let value = property.GetValue(request)
            from item in value is IEnumerable list and not string ? list.Cast<object?>() : new[] { value }
            where item != null
            select property.Name + "=" + Uri.EscapeDataString(item is DateTimeOffset date
                ? date.ToString("O")
                : Convert.ToString(item, CultureInfo.InvariantCulture)!);
        return "?" + string.Join("&", pairs);
    }
}
