/*
 * Carries the HTTP status and the parsed fail code; the message reads like "404 NotFound, fail:
 * Empty".
 */
using System;
using System.Net;

namespace Server.Lib.ApiInteraction.Models;

public class ApiException<TFail> : Exception where TFail : struct, Enum
{
    public HttpStatusCode Status { get; }
    public TFail? Fail { get; }

    public ApiException(HttpStatusCode status, TFail? fail)
        : base($"{(int)status} {status}, fail: {fail}")
    {
        Status = status;
        Fail = fail;
    }
}
