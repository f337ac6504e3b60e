/*
 * Defines the customer operations on templates: get, paged filter and search, create, patch, full
 * update and delete. Get and Delete locate a template by its Id together with a UserId, not by Id
 * alone.
 */
using System.Threading.Tasks;
using Server.Lib.ApiInteraction.Models;
using Server.Template.SDK.Models.Requests.Customer;
using Server.Template.SDK.Models.Responses;

namespace Server.Template.SDK.Abstract.Customer;

public interface ITemplateService
{
    Task<TemplateResponse> Get(TemplateByUserRequest request);
    Task<DataRangeResponse<TemplateResponse>> Filter(TemplateFilterByFieldsRequest request);
    Task<DataRangeResponse<TemplateResponse>> Search(TemplateFilterSearchRequest request);
    Task<TemplateCreateResponse> Create(TemplateCreateRequest request);
    Task<TemplateResponse> Patch(TemplatePatchRequest request);
    Task Update(TemplateUpdateRequest request);
    Task Delete(TemplateByUserRequest request);
}
