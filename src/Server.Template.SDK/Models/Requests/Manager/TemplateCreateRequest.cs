/*
 * Creates a template on a manager's behalf. It names the target UserId and also carries ManagerId
 * and a Rating, and every field is Required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Server.Template.SDK.Enums;

namespace Server.Template.SDK.Models.Requests.Manager;

public class TemplateCreateRequest
{
    [Required] public int ManagerId { get; set; }
    [Required] public int UserId { get; set; }
    [Required] public string Name { get; set; }
    [Required] public string Description { get; set; }
    [Required] public DateTimeOffset SomeDate { get; set; }
    [Required] public TemplateStatus Status { get; set; }
    [Required] public int Rating { get; set; }
}
