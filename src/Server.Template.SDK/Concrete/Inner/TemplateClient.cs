/*
 * Implements the internal template call by sending a TemplateByIdRequest to the
 * inner/template/filter route. It expects a TemplateResponse back and takes its failure codes from
 * TemplateFailCommons.
 */
using System.Threading.Tasks;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using Server.Template.SDK.Abstract.Inner;
using Server.Template.SDK.Enums;
using Server.Template.SDK.Models.Requests.Manager;
using Server.Template.SDK.Models.Responses;

namespace Server.Template.SDK.Concrete.Inner;

public class TemplateClient : ITemplateService
{
    private readonly IHttpApiClient _httpApiClient;

    /// <summary>
    /// Builds its own handler and REST client for the host, as the customer and manager clients do.
    /// </summary>
    public TemplateClient(string host, IRequestContainer requestContainer)
    {
        var httpClient = new HttpClientHandler(host);
        _httpApiClient = new RestApiClient(httpClient, requestContainer);
    }

    public Task<TemplateResponse> GetSomeSecretData(TemplateByIdRequest request)
    {
        return _httpApiClient.RequestAsync<TemplateResponse, TemplateFailCommons>("inner/template/filter", request);
    }
}
