/*
 * Changes part of a customer template located by Id and UserId. The remaining fields are nullable,
 * so a caller may set only some of them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Server.Template.SDK.Enums;

namespace Server.Template.SDK.Models.Requests.Customer;

public class TemplatePatchRequest
{
    [Required]
    public int Id { get; set; }
    [Required]
    public int UserId { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public DateTimeOffset? SomeDate { get; set; }
    public TemplateStatus? Status { get; set; }
}
