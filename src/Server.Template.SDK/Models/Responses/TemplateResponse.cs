/*
 * Holds a template as returned by get, filter, search, patch and the inner call. It includes
 * Rating even though customer requests cannot set it.
 */
using System;
using Server.Template.SDK.Enums;

namespace Server.Template.SDK.Models.Responses;

public class TemplateResponse
{
    public int Id { get; set; }
    public int UserId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public DateTimeOffset SomeDate { get; set; }
    public TemplateStatus Status { get; set; }
    public int Rating { get; set; }
}
