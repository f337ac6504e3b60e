/*
 * One page of Items plus Total, the match count before paging.
 */
using System.Collections.Generic;

namespace Server.Lib.ApiInteraction.Models;

public class DataRangeResponse<T>
{
    public List<T> Items { get; set; } = new();
    public int Total { get; set; }
}
