/*
 * Implements the customer template contract over HTTP by handing each request model, unchanged, to
 * one REST client built in the constructor. Every call targets a route under customer/template.
 * Each call is typed with the expected response model and a failure enum: create, patch and update
 * have their own failure enums, while reads and delete share TemplateFailCommons. The reads pass
 * no HTTP method, and the writes pick POST, PATCH, PUT or DELETE on the same customer/template
 * route.
 */
using System.Threading.Tasks;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using Server.Lib.ApiInteraction.Models;
using Server.Template.SDK.Abstract.Customer;
using Server.Template.SDK.Enums;
using Server.Template.SDK.Models.Requests.Customer;
using Server.Template.SDK.Models.Responses;
using HttpMethod = System.Net.Http.HttpMethod;

namespace Server.Template.SDK.Concrete.Customer;

public class TemplateClient : ITemplateService
{
    private readonly IHttpApiClient _httpApiClient;

    /// <summary>
    /// Each instance builds its own handler for the host and passes requestContainer straight to
    /// RestApiClient, so two clients never share these objects.
    /// </summary>
    public TemplateClient(string host, IRequestContainer requestContainer)
    {
        var httpClient = new HttpClientHandler(host);
        _httpApiClient = new RestApiClient(httpClient, requestContainer);
    }

    public Task<TemplateResponse> Get(TemplateByUserRequest request)
    {
        return _httpApiClient.RequestAsync<TemplateResponse, TemplateFailCommons>("customer/template", request);
    }

    public Task<DataRangeResponse<TemplateResponse>> Filter(TemplateFilterByFieldsRequest request)
    {
        return _httpApiClient.RequestAsync<DataRangeResponse<TemplateResponse>, TemplateFailCommons>(
            "customer/template/filter", request);
    }

    public Task<DataRangeResponse<TemplateResponse>> Search(TemplateFilterSearchRequest request)
    {
        return _httpApiClient.RequestAsync<DataRangeResponse<TemplateResponse>, TemplateFailCommons>(
            "customer/template/search", request);
    }

    public Task<TemplateCreateResponse> Create(TemplateCreateRequest request)
    {
        return _httpApiClient.RequestAsync<TemplateCreateResponse, CreateFail>("customer/template", request,
            HttpMethod.Post);
    }

    public Task<TemplateResponse> Patch(TemplatePatchRequest request)
    {
        return _httpApiClient.RequestAsync<TemplateResponse, PatchFail>("customer/template", request,
            HttpMethod.Patch);
    }

    /// <summary>
    /// Update and Delete use the overload without a response type, so their tasks complete without
    /// a value.
    /// </summary>
    public Task Update(TemplateUpdateRequest request)
    {
        return _httpApiClient.RequestAsync<UpdateFail>("customer/template", request, HttpMethod.Put);
    }

    public Task Delete(TemplateByUserRequest request)
    {
        return _httpApiClient.RequestAsync<TemplateFailCommons>("customer/template", request, HttpMethod.Delete);
    }
}
