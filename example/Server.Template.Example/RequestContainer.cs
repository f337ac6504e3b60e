/*
 * Supplies one X-Request-Id header, a fresh GUID per instance that stays fixed for that instance.
 */
using System;
using System.Collections.Generic;
using Server.Lib.ApiInteraction.Abstract;

namespace Server.Template.Example;

public class RequestContainer : IRequestContainer
{
    public IReadOnlyDictionary<string, string> Headers { get; } =
        new Dictionary<string, string> { ["X-Request-Id"] = Guid.NewGuid().ToString() };
}
