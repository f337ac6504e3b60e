// Stand-in for the Template service: a customer's routes, over their own templates only.
using Microsoft.AspNetCore.Mvc;
using Server.Lib.ApiInteraction.Models;
using Server.Template.SDK.Enums;
using Server.Template.SDK.Models.Requests.Customer;
using Server.Template.SDK.Models.Responses;

namespace Server.Template.Stub.Controllers;

[Route("customer/template")]
public class CustomerTemplateController : ControllerBase
{
    private readonly TemplateStore _store;

    public CustomerTemplateController(TemplateStore store)
    {
        _store = store;
    }

    [HttpGet]
    public IActionResult Get([FromQuery] TemplateByUserRequest request)
    {
        var template = _store.Find(request.Id, request.UserId);
        return template == null ? NotFound(new { fail = TemplateFailCommons.Empty }) : Ok(template);
    }

    [HttpGet("filter")]
    public DataRangeResponse<TemplateResponse> Filter([FromQuery] TemplateFilterByFieldsRequest request)
    {
        return _store.Filter(t => t.UserId == request.UserId
                                  && TemplateStore.ByFields(t, request.Statuses, request.From, request.To), request);
    }

    [HttpGet("search")]
    public DataRangeResponse<TemplateResponse> Search([FromQuery] TemplateFilterSearchRequest request)
    {
        return _store.Filter(t => t.UserId == request.UserId && TemplateStore.ByQuery(t, request.Query), request);
    }

    [HttpPost]
    public IActionResult Create([FromBody] TemplateCreateRequest request)
    {
        var id = _store.Add(new TemplateResponse
        {
            UserId = request.UserId, Name = request.Name, Description = request.Description,
            SomeDate = request.SomeDate, Status = request.Status
        });
        return id == null ? Conflict(new { fail = CreateFail.Exists }) : Ok(new TemplateCreateResponse { Id = id.Value });
    }

    [HttpPatch]
    public IActionResult Patch([FromBody] TemplatePatchRequest request)
    {
        var template = _store.Find(request.Id, request.UserId);
        if (template == null)
            return NotFound(new { fail = PatchFail.NotFound });
        template.Name = request.Name ?? template.Name;
        template.Description = request.Description ?? template.Description;
        template.SomeDate = request.SomeDate ?? template.SomeDate;
        template.Status = request.Status ?? template.Status;
        return Ok(template);
    }

    [HttpPut]
    public IActionResult Update([FromBody] TemplateUpdateRequest request)
    {
        var template = _store.Find(request.Id, request.UserId);
        if (template == null)
            return NotFound(new { fail = UpdateFail.Unknown });
        template.Name = request.Name;
        template.Description = request.Description;
        template.SomeDate = request.SomeDate;
        template.Status = request.Status;
        return NoContent();
    }

    [HttpDelete]
    public IActionResult Delete([FromQuery] TemplateByUserRequest request)
    {
        var template = _store.Find(request.Id, request.UserId);
        if (template == null)
            return NotFound(new { fail = TemplateFailCommons.Empty });
        _store.Remove(template);
        return NoContent();
    }
}
