// Stand-in for the Template service: a manager's routes, over all users' templates, and the inner one.
using Microsoft.AspNetCore.Mvc;
using Server.Lib.ApiInteraction.Models;
using Server.Template.SDK.Enums;
using Server.Template.SDK.Models.Requests.Manager;
using Server.Template.SDK.Models.Responses;

namespace Server.Template.Stub.Controllers;

[Route("manager/template")]
public class ManagerTemplateController : ControllerBase
{
    private readonly TemplateRepository _repository;

    public ManagerTemplateController(TemplateRepository repository)
    {
        _repository = repository;
    }

    [HttpGet]
    [HttpGet("/inner/template/filter")]
    public IActionResult Get([FromQuery] TemplateByIdRequest request)
    {
        var template = _repository.Find(request.Id);
        return template == null ? NotFound(new { fail = TemplateFailCommons.Empty }) : Ok(template);
    }

    [HttpGet("filter")]
    public DataRangeResponse<TemplateResponse> Filter([FromQuery] TemplateFilterByFieldsRequest request)
    {
        return _repository.Filter(t => (request.Users is not { Count: > 0 } || request.Users.Contains(t.UserId))
                                       && TemplateRepository.ByFields(t, request.Statuses, request.From, request.To), request);
    }

    [HttpGet("search")]
    public DataRangeResponse<TemplateResponse> Search([FromQuery] TemplateFilterSearchRequest request)
    {
        return _repository.Filter(t => TemplateRepository.ByQuery(t, request.Query), request);
    }

    [HttpPost]
    public IActionResult Create([FromBody] TemplateCreateRequest request)
    {
        var id = _repository.Add(new TemplateResponse
        {
            UserId = request.UserId, Name = request.Name, Description = request.Description,
            SomeDate = request.SomeDate, Status = request.Status, Rating = request.Rating
        });
        return id == null ? Conflict(new { fail = CreateFail.Exists }) : Ok(new TemplateCreateResponse { Id = id.Value });
    }

    [HttpPatch]
    public IActionResult Patch([FromBody] TemplatePatchRequest request)
    {
        var template = _repository.Find(request.Id);
        if (template == null)
            return NotFound(new { fail = PatchFail.NotFound });
        template.Name = request.Name ?? template.Name;
        template.Description = request.Description ?? template.Description;
        template.SomeDate = request.SomeDate ?? template.SomeDate;
        template.Status = request.Status ?? template.Status;
        template.Rating = request.Rating ?? template.Rating;
        return Ok(template);
    }

    [HttpPut]
    public IActionResult Update([FromBody] TemplateUpdateRequest request)
    {
        var template = _repository.Find(request.Id);
        if (template == null)
            return NotFound(new { fail = UpdateFail.Unknown });
        template.Name = request.Name;
        template.Description = request.Description;
        template.SomeDate = request.SomeDate;
        template.Status = request.Status;
        template.Rating = request.Rating;
        return NoContent();
    }

    [HttpDelete]
    public IActionResult Delete([FromQuery] TemplateByIdRequest request)
    {
        return _repository.Remove(request.Id) ? NoContent() : NotFound(new { fail = TemplateFailCommons.Empty });
    }
}
