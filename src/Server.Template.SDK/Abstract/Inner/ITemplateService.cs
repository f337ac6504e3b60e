/*
 * Declares one internal operation that returns a single template for a given Id.
 */
using System.Threading.Tasks;
using Server.Template.SDK.Models.Requests.Manager;
using Server.Template.SDK.Models.Responses;

namespace Server.Template.SDK.Abstract.Inner;

public interface ITemplateService
{
    Task<TemplateResponse> GetSomeSecretData(TemplateByIdRequest request);
}
