/*
 * Checks the manager TemplateClient and the inner client against the fixture's service. Here
 * reads, patches and deletes name a template by Id alone, and filters and searches span all users.
 * The Create helper always sends ManagerId 1 and a Rating. Each test uses its own users or names,
 * so its results don't pick up another test's templates.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Server.Lib.ApiInteraction.Models;
using Server.Template.SDK.Concrete.Manager;
using Server.Template.SDK.Enums;
using Server.Template.SDK.Models.Requests.Manager;
using Xunit;
using InnerClient = Server.Template.SDK.Concrete.Inner.TemplateClient;

namespace Server.Template.SDK.Tests;

public class ManagerAndInnerClientTests : IClassFixture<ServiceFixture>
{
    private readonly TemplateClient _client;
    private readonly InnerClient _innerClient;

    public ManagerAndInnerClientTests(ServiceFixture service)
    {
        _client = new TemplateClient(service.Host, service);
        _innerClient = new InnerClient(service.Host, service);
    }

    /// <summary>
    /// Rating defaults to 1; tests that check the rating pass their own value.
    /// </summary>
    private async Task<int> Create(int userId, string name, int rating = 1)
    {
        var created = await _client.Create(new TemplateCreateRequest
        {
            ManagerId = 1, UserId = userId, Name = name, Description = "Monthly bill", SomeDate = ServiceFixture.Day(1),
            Status = TemplateStatus.Good, Rating = rating
        });
        return created.Id;
    }

    [Fact]
    public async Task Create_WithRating_ThatGetReads()
    {
        var id = await Create(1, "Invoice", 4);

        var template = await _client.Get(new TemplateByIdRequest { Id = id });

        Assert.Equal((1, "Invoice", 4), (template.UserId, template.Name, template.Rating));
    }

    [Fact]
    public async Task Filter_KeepsGivenUsers()
    {
        await Create(11, "Invoice");
        await Create(12, "Invoice");
        await Create(13, "Invoice");

        // Only users 11 and 13 are listed, so user 12's template is left out; the expected order
        // is creation order.
        var page = await _client.Filter(new TemplateFilterByFieldsRequest { Users = new List<int> { 11, 13 } });

        Assert.Equal(new[] { 11, 13 }, page.Items.Select(t => t.UserId));
    }

    [Fact]
    public async Task Search_FindsQueryOverAllUsers()
    {
        await Create(21, "Shipping note");
        await Create(22, "Shipping label");

        // Lower-case "shipping" must match both capitalized names from two different users, and
        // the shared description "Monthly bill" has no part in the match.
        var found = await _client.Search(new TemplateFilterSearchRequest { Query = "shipping" });

        Assert.Equal(new[] { 21, 22 }, found.Items.Select(t => t.UserId));
    }

    [Fact]
    public async Task Patch_SetsRating()
    {
        var id = await Create(3, "Invoice");

        // Only ManagerId and Rating are given, and the asserted Name shows the other fields were
        // kept.
        var template = await _client.Patch(new TemplatePatchRequest { ManagerId = 1, Id = id, Rating = 5 });

        Assert.Equal(("Invoice", 5), (template.Name, template.Rating));
    }

    [Fact]
    public async Task Update_ReplacesFields()
    {
        var id = await Create(4, "Invoice");

        // Unlike the customer Update, this one also replaces Rating, which the Get below shows.
        await _client.Update(new TemplateUpdateRequest
        {
            ManagerId = 1, Id = id, Name = "Bill", Description = "Yearly", SomeDate = ServiceFixture.Day(9),
            Status = TemplateStatus.Bad, Rating = 3
        });

        var template = await _client.Get(new TemplateByIdRequest { Id = id });
        Assert.Equal(("Bill", TemplateStatus.Bad, 3), (template.Name, template.Status, template.Rating));
    }

    [Fact]
    public async Task Delete_RemovesTemplate()
    {
        var request = new TemplateByIdRequest { Id = await Create(5, "Invoice") };

        await _client.Delete(request);

        var error = await Assert.ThrowsAsync<ApiException<TemplateFailCommons>>(() => _client.Get(request));
        Assert.Equal(TemplateFailCommons.Empty, error.Fail);
    }

    [Fact]
    public async Task Inner_GetSomeSecretData_ReadsTemplateById()
    {
        var id = await Create(6, "Secret", 2);

        // The inner client reads by Id alone and returns Rating; user 6 and rating 2 show it is
        // the template created above.
        var template = await _innerClient.GetSomeSecretData(new TemplateByIdRequest { Id = id });

        Assert.Equal((6, "Secret", 2), (template.UserId, template.Name, template.Rating));
    }
}
