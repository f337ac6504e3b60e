/*
 * Changes part of a template for a manager. ManagerId and Id are Required, while Name,
 * Description, SomeDate, Status and Rating are nullable, so a caller may set only some.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Server.Template.SDK.Enums;

namespace Server.Template.SDK.Models.Requests.Manager;

public class TemplatePatchRequest
{
    [Required] public int ManagerId { get; set; }
    [Required] public int Id { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public DateTimeOffset? SomeDate { get; set; }
    public TemplateStatus? Status { get; set; }
    public int? Rating { get; set; }
}
