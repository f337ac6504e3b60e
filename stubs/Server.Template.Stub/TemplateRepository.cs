// Stand-in for the Template service: the templates it keeps, in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using Server.Lib.ApiInteraction.Models;
using Server.Template.SDK.Enums;
using Server.Template.SDK.Models.Responses;

namespace Server.Template.Stub;

public class TemplateRepository
{
    private readonly List<TemplateResponse> _templates = new();
    private int _lastId;

    public TemplateResponse? Find(int id, int? userId = null)
    {
        lock (_templates)
            return _templates.Find(Owned(id, userId));
    }

    public int? Add(TemplateResponse template)
    {
        lock (_templates)
        {
            if (_templates.Exists(t => t.UserId == template.UserId && t.Name == template.Name))
                return null;
            template.Id = ++_lastId;
            _templates.Add(template);
            return template.Id;
        }
    }

    public bool Remove(int id, int? userId = null)
    {
        lock (_templates)
            return _templates.RemoveAll(Owned(id, userId)) > 0;
    }

    private static Predicate<TemplateResponse> Owned(int id, int? userId)
    {
        return t => t.Id == id && (userId == null || t.UserId == userId);
    }

    public DataRangeResponse<TemplateResponse> Filter(Func<TemplateResponse, bool> match, DataRangeRequest range)
    {
        lock (_templates)
        {
            var found = _templates.Where(match).OrderBy(t => t.Id).ToList();
            return new DataRangeResponse<TemplateResponse>
                { Items = found.Skip(range.Skip).Take(range.Take).ToList(), Total = found.Count };
        }
    }

    public static bool ByFields(TemplateResponse template, List<TemplateStatus>? statuses, DateTimeOffset? from,
        DateTimeOffset? to)
    {
        return (statuses is not { Count: > 0 } || statuses.Contains(template.Status))
               && (from == null || template.SomeDate >= from) && (to == null || template.SomeDate <= to);
    }

    public static bool ByQuery(TemplateResponse template, string query)
    {
        return template.Name.Contains(query, StringComparison.OrdinalIgnoreCase)
               || template.Description.Contains(query, StringComparison.OrdinalIgnoreCase);
    }
}
