/*
 * Implements the manager template contract over HTTP with the same shape as the customer client,
 * but every route sits under manager/template. Each method forwards its request model to one REST
 * client created in the constructor. Reads pass no HTTP method, and writes choose POST, PATCH, PUT
 * or DELETE on the base route. Create, patch and update report their own failure enums, while the
 * rest use TemplateFailCommons.
 */
using System.Threading.Tasks;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using Server.Lib.ApiInteraction.Models;
using Server.Template.SDK.Abstract.Manager;
using Server.Template.SDK.Enums;
using Server.Template.SDK.Models.Requests.Manager;
using Server.Template.SDK.Models.Responses;
using HttpMethod = System.Net.Http.HttpMethod;

namespace Server.Template.SDK.Concrete.Manager;

public class TemplateClient : ITemplateService
{
    private readonly IHttpApiClient _httpApiClient;

    /// <summary>
    /// A new handler and RestApiClient are created per instance, and requestContainer is passed
    /// through unchanged.
    /// </summary>
    public TemplateClient(string host, IRequestContainer requestContainer)
    {
        var httpClient = new HttpClientHandler(host);
        _httpApiClient = new RestApiClient(httpClient, requestContainer);
    }

    /// <summary>
    /// The request carries only an Id, so no user is named for this lookup.
    /// </summary>
    public Task<TemplateResponse> Get(TemplateByIdRequest request)
    {
        return _httpApiClient.RequestAsync<TemplateResponse, TemplateFailCommons>("manager/template", request);
    }

    public Task<DataRangeResponse<TemplateResponse>> Filter(TemplateFilterByFieldsRequest request)
    {
        return _httpApiClient.RequestAsync<DataRangeResponse<TemplateResponse>, TemplateFailCommons>(
            "manager/template/filter", request);
    }

    public Task<DataRangeResponse<TemplateResponse>> Search(TemplateFilterSearchRequest request)
    {
        return _httpApiClient.RequestAsync<DataRangeResponse<TemplateResponse>, TemplateFailCommons>(
            "manager/template/search", request);
    }
    
    public Task<TemplateCreateResponse> Create(TemplateCreateRequest request)
    {
        return _httpApiClient.RequestAsync<TemplateCreateResponse, CreateFail>("manager/template", request,
            HttpMethod.Post);
    }
    
    public Task<TemplateResponse> Patch(TemplatePatchRequest request)
    {
        return _httpApiClient.RequestAsync<TemplateResponse, PatchFail>("manager/template", request, HttpMethod.Patch);
    }

    public Task Update(TemplateUpdateRequest request)
    {
        return _httpApiClient.RequestAsync<UpdateFail>("manager/template", request, HttpMethod.Put);
    }

    /// <summary>
    /// Like Update, this uses the overload without a response type, so nothing is returned on
    /// success.
    /// </summary>
    public Task Delete(TemplateByIdRequest request)
    {
        return _httpApiClient.RequestAsync<TemplateFailCommons>("manager/template", request, HttpMethod.Delete);
    }
}
