/*
 * Sends a request object to a path, either reading a typed result or only checking success; TFail
 * types the error's fail code.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Server.Lib.ApiInteraction.Abstract;

public interface IHttpApiClient
{
    Task<TResponse> RequestAsync<TResponse, TFail>(string path, object request, HttpMethod? method = null)
        where TFail : struct, Enum;

    Task RequestAsync<TFail>(string path, object request, HttpMethod method) where TFail : struct, Enum;
}
