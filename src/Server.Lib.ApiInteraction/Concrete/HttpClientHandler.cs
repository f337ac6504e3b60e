/*
 * Wraps one HttpClient; trimming then adding '/' leaves exactly one trailing slash, so relative
 * paths append.
 */
using System;
using System.Net.Http;

namespace Server.Lib.ApiInteraction.Concrete;

public class HttpClientHandler
{
    public HttpClient Client { get; }

    public HttpClientHandler(string host)
    {
        Client = new HttpClient { BaseAddress = new Uri(host.TrimEnd('/') + "/") };
    }
}
