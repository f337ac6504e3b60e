/*
 * Paging window: skip Skip items, then return at most Take (default 20).
 */
namespace Server.Lib.ApiInteraction.Models;

public class DataRangeRequest
{
    public int Skip { get; set; }
    public int Take { get; set; } = 20;
}
