/*
 * Starts the app on Kestrel with port 0, so a free port is picked. Host is read only after
 * StartServer, once that address is known. The fixture is also the request container, and it sends
 * no headers.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.Testing;
using Server.Lib.ApiInteraction.Abstract;

namespace Server.Template.SDK.Tests;

public class ServiceFixture : WebApplicationFactory<Program>, IRequestContainer
{
    public string Host { get; }
    public IReadOnlyDictionary<string, string> Headers { get; } = new Dictionary<string, string>();

    public ServiceFixture()
    {
        UseKestrel(0);
        StartServer();
        Host = ClientOptions.BaseAddress.ToString();
    }

    /// <summary>
    /// Midnight UTC on the given day of one fixed month; a day outside that month throws.
    /// </summary>
    public static DateTimeOffset Day(int day) => new(2026, 1, day, 0, 0, 0, TimeSpan.Zero);
}
