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
    private readonly TemplateRepository _repository;

    public CustomerTemplateController(TemplateRepository repository)
    {
        _repository = repository;
    }

    [HttpGet]
    public IActionResult Get([FromQuery] TemplateByUserRequest request)
    {
        var template = _repository.Find(request.Id, request.UserId);
        return template == null ? NotFound(new { fail = TemplateFailCommons.Empty }) : Ok(template);
    }

    [HttpGet("filter")]
    public DataRangeResponse<TemplateResponse> Filter([FromQuery] TemplateFilterByFieldsRequest request)
    {
        return _repository.Filter(t => t.UserId == request.UserId
                                       && TemplateRepository.ByFields(t, request.Statuses, request.From, request.To), request);
    }

    [HttpGet("search")]
    public DataRangeResponse<TemplateResponse> Search([FromQuery] TemplateFilterSearchRequest request)
    {
        return _repository.Filter(t => t.UserId == request.UserId && TemplateRepository.ByQuery(t, request.Query),
            request);
    }

    [HttpPost]
    public IActionResult Create([FromBody] TemplateCreateRequest request)
    {
        var id = _repository.Add(new TemplateResponse
        {
            UserId = request.UserId, Name = request.Name, Description = request.Description,
            SomeDate = request.SomeDate, Status = request.Status
        });
        return id == null ? Conflict(new { fail = CreateFail.Exists }) : Ok(new TemplateCreateResponse { Id = id.Value });
    }

    [HttpPatch]
    public IActionResult Patch([FromBody] TemplatePatchRequest request)
    {
        var template = _repository.Find(request.Id, request.UserId);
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
        var template = _repository.Find(request.Id, request.UserId);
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
        return _repository.Remove(request.Id, request.UserId) ? NoContent() : NotFound(new { fail = TemplateFailCommons.Empty });
    }
}
