// Stand-in for the Template service: the inner route that other services call.
using Microsoft.AspNetCore.Mvc;
using Server.Template.SDK.Enums;
using Server.Template.SDK.Models.Requests.Manager;

namespace Server.Template.Stub.Controllers;

[Route("inner/template")]
public class InnerTemplateController : ControllerBase
{
    private readonly TemplateRepository _repository;

    public InnerTemplateController(TemplateRepository repository)
    {
        _repository = repository;
    }

    [HttpGet("filter")]
    public IActionResult GetSomeSecretData([FromQuery] TemplateByIdRequest request)
    {
        var template = _repository.Find(request.Id);
        return template == null ? NotFound(new { fail = TemplateFailCommons.Empty }) : Ok(template);
    }
}
