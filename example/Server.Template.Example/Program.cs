/*
 * Walks one template through the customer, manager and inner clients: create, read, filter,
 * search, patch, a manager's rating, an inner read, a refused filter and a delete. All three
 * clients get the same host and RequestContainer. Every step after Create uses the Id it returned,
 * so Delete has to come last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Server.Template.Example;
using Server.Template.SDK.Enums;
using Customer = Server.Template.SDK.Models.Requests.Customer;
using Manager = Server.Template.SDK.Models.Requests.Manager;

// The first command-line argument, when given, is the service's base address; otherwise the local
// default is used.
var host = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
var requestContainer = new RequestContainer();
var customer = new Server.Template.SDK.Concrete.Customer.TemplateClient(host, requestContainer);
var manager = new Server.Template.SDK.Concrete.Manager.TemplateClient(host, requestContainer);
var inner = new Server.Template.SDK.Concrete.Inner.TemplateClient(host, requestContainer);

var created = await customer.Create(new Customer.TemplateCreateRequest
{
    UserId = 7, Name = "Invoice", Description = "Monthly invoice", SomeDate = DateTimeOffset.UtcNow,
    Status = TemplateStatus.Good
});
// Built once and reused by the Get below and by the final Delete, so both name the same id and
// user.
var byUser = new Customer.TemplateByUserRequest { Id = created.Id, UserId = 7 };
var template = await customer.Get(byUser);
Console.WriteLine($"Created template {template.Id}: {template.Name}, {template.Status}");

var good = await customer.Filter(new Customer.TemplateFilterByFieldsRequest
    { UserId = 7, Statuses = new List<TemplateStatus> { TemplateStatus.Good } });
Console.WriteLine($"Filter: {good.Total} good template(s) of user 7");
var found = await customer.Search(new Customer.TemplateFilterSearchRequest { UserId = 7, Query = "monthly" });
Console.WriteLine($"Search 'monthly': {found.Total} found");

template = await customer.Patch(new Customer.TemplatePatchRequest
    { Id = created.Id, UserId = 7, Status = TemplateStatus.SomeElse });
Console.WriteLine($"Patched: status {template.Status}");
template = await manager.Patch(new Manager.TemplatePatchRequest { ManagerId = 1, Id = created.Id, Rating = 5 });
Console.WriteLine($"Manager rated it {template.Rating}");
template = await inner.GetSomeSecretData(new Manager.TemplateByIdRequest { Id = created.Id });
Console.WriteLine($"Inner read: {template.Name}, rating {template.Rating}");

try
{
    // From is a day after To, so the request fails its date check and throws ValidationException
    // instead of returning a page.
    await customer.Filter(new Customer.TemplateFilterByFieldsRequest
        { UserId = 7, From = DateTimeOffset.UtcNow, To = DateTimeOffset.UtcNow.AddDays(-1) });
}
catch (ValidationException e)
{
    Console.WriteLine($"Bad filter refused: {e.Message}");
}

// Uses the same id and user as the Get above; nothing after this touches the template.
await customer.Delete(byUser);
Console.WriteLine($"Deleted template {created.Id}");
