/*
 * Headers that RestApiClient adds to every request it sends.
 */
using System.Collections.Generic;

namespace Server.Lib.ApiInteraction.Abstract;

public interface IRequestContainer
{
    IReadOnlyDictionary<string, string> Headers { get; }
}
