/*
 * Checks the customer TemplateClient end to end against the service ServiceFixture starts, with
 * one test per route plus validation and fail codes. All tests in the class share one fixture, and
 * so one running service and its data. Each test therefore uses its own UserId, so other tests'
 * templates stay out of its filters, searches and duplicate-name checks.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Server.Lib.ApiInteraction.Models;
using Server.Template.SDK.Concrete.Customer;
using Server.Template.SDK.Enums;
using Server.Template.SDK.Models.Requests.Customer;
using Xunit;

namespace Server.Template.SDK.Tests;

public class CustomerClientTests : IClassFixture<ServiceFixture>
{
    private readonly TemplateClient _client;

    public CustomerClientTests(ServiceFixture service)
    {
        _client = new TemplateClient(service.Host, service);
    }

    /// <summary>
    /// Creates a template with the fixed description "Monthly bill" and a date from
    /// ServiceFixture.Day, and returns only the new Id.
    /// </summary>
    private async Task<int> Create(int userId, string name, TemplateStatus status = TemplateStatus.Good, int day = 1)
    {
        var created = await _client.Create(new TemplateCreateRequest
            { UserId = userId, Name = name, Description = "Monthly bill", SomeDate = ServiceFixture.Day(day), Status = status });
        return created.Id;
    }

    [Fact]
    public async Task Create_StoresTemplateThatGetReads()
    {
        var id = await Create(1, "Invoice");

        var template = await _client.Get(new TemplateByUserRequest { Id = id, UserId = 1 });

        Assert.Equal((id, 1, "Invoice", TemplateStatus.Good, 0), (template.Id, template.UserId, template.Name, template.Status, template.Rating));
    }

    [Fact]
    public async Task Filter_KeepsStatusesAndDates_Paged()
    {
        // User 2 gets A (Good, day 2), B (Bad, day 10), C (Good, day 12) and D (SomeElse, day 14).
        // The status filter drops B and From day 5 drops A, leaving C and D. Total counts both,
        // and Skip 1, Take 1 returns the second in creation order, D.
        await Create(2, "A", TemplateStatus.Good, 2);
        await Create(2, "B", TemplateStatus.Bad, 10);
        await Create(2, "C", TemplateStatus.Good, 12);
        await Create(2, "D", TemplateStatus.SomeElse, 14);

        var page = await _client.Filter(new TemplateFilterByFieldsRequest
        {
            UserId = 2, Statuses = new List<TemplateStatus> { TemplateStatus.Good, TemplateStatus.SomeElse },
            From = ServiceFixture.Day(5), To = ServiceFixture.Day(20), Skip = 1, Take = 1
        });

        Assert.Equal((2, "D"), (page.Total, page.Items.Single().Name));
    }

    [Fact]
    public async Task Search_FindsQueryInNameOrDescription()
    {
        await Create(3, "Receipt");
        await Create(3, "Invoice");

        // The query is upper-case while the name is "Receipt", so the match must ignore case;
        // "Invoice" and the shared description "Monthly bill" don't contain it.
        var found = await _client.Search(new TemplateFilterSearchRequest { UserId = 3, Query = "RECEI" });

        Assert.Equal("Receipt", found.Items.Single().Name);
    }

    [Fact]
    public async Task Patch_ChangesOnlyGivenFields()
    {
        var id = await Create(4, "Invoice");

        // Only Status is set; the asserted Name shows that fields left null keep their stored
        // values.
        var template = await _client.Patch(new TemplatePatchRequest { Id = id, UserId = 4, Status = TemplateStatus.Bad });

        Assert.Equal(("Invoice", TemplateStatus.Bad), (template.Name, template.Status));
    }

    [Fact]
    public async Task Update_ReplacesFields()
    {
        var id = await Create(5, "Invoice");

        // Update returns nothing, so the test reads the template back through Get to see that
        // every field was replaced.
        await _client.Update(new TemplateUpdateRequest
        {
            Id = id, UserId = 5, Name = "Bill", Description = "Yearly", SomeDate = ServiceFixture.Day(9),
            Status = TemplateStatus.SomeElse
        });

        var template = await _client.Get(new TemplateByUserRequest { Id = id, UserId = 5 });
        Assert.Equal(("Bill", "Yearly", ServiceFixture.Day(9)), (template.Name, template.Description, template.SomeDate));
    }

    [Fact]
    public async Task Delete_RemovesTemplate()
    {
        var request = new TemplateByUserRequest { Id = await Create(6, "Invoice"), UserId = 6 };

        await _client.Delete(request);

        // ThrowsAsync requires exactly ApiException<TemplateFailCommons>, so an exception typed by
        // another fail enum would fail the test.
        var error = await Assert.ThrowsAsync<ApiException<TemplateFailCommons>>(() => _client.Get(request));
        Assert.Equal(TemplateFailCommons.Empty, error.Fail);
    }

    // The rules the jobs rest on: validation before any request, and the service's fail codes.

    [Fact]
    public async Task DataCompare_RefusesEachDateAgainstTheOther_PassesOneAlone()
    {
        // From day 9 falls after To day 1, so both the From rule and the To rule fail.
        var request = new TemplateFilterByFieldsRequest { UserId = 7, From = ServiceFixture.Day(9), To = ServiceFixture.Day(1) };
        var results = new List<ValidationResult>();

        // The client stops at the first failure before sending; TryValidateObject below collects
        // every failure for comparison.
        var error = await Assert.ThrowsAsync<ValidationException>(() => _client.Filter(request));
        Validator.TryValidateObject(request, new ValidationContext(request), results, true);

        Assert.Equal("From date must be earlier than end date.", error.Message);
        // The thrown message is the From one, which TryValidateObject also lists first, followed
        // by the To message.
        Assert.Equal(new[] { error.Message, "To date must be later than start date." }, results.Select(r => r.ErrorMessage));
        // With To cleared, From alone passes and the request reaches the service; no test in this
        // class creates templates for user 7, so Total is 0.
        request.To = null;
        Assert.Equal(0, (await _client.Filter(request)).Total);
    }

    [Fact]
    public async Task FailCodes_ReachTheCaller()
    {
        // The first create for user 9 succeeds, so repeating the same user and name must conflict.
        await Create(9, "Invoice");

        var exists = await Assert.ThrowsAsync<ApiException<CreateFail>>(() => Create(9, "Invoice"));
        // No test in this class creates anywhere near 999 templates, so this Id matches nothing
        // and the patch finds no template.
        var missing = await Assert.ThrowsAsync<ApiException<PatchFail>>(() =>
            _client.Patch(new TemplatePatchRequest { Id = 999, UserId = 9, Name = "Bill" }));

        Assert.Equal((HttpStatusCode.Conflict, CreateFail.Exists), (exists.Status, exists.Fail));
        Assert.Equal((HttpStatusCode.NotFound, PatchFail.NotFound), (missing.Status, missing.Fail));
    }
}
