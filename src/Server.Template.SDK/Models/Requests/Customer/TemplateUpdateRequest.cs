/*
 * Replaces a customer template located by Id and UserId. Unlike the patch model, every field is
 * Required and non-nullable, so all values are sent.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Server.Template.SDK.Enums;

namespace Server.Template.SDK.Models.Requests.Customer;

public class TemplateUpdateRequest
{
    [Required]
    public int Id { get; set; }
    
    [Required]
    public int UserId { get; set; }
    
    [Required]
    public string Name { get; set; }
    
    [Required]
    public string Description { get; set; }
    
    [Required]
    public DateTimeOffset SomeDate { get; set; }
    
    [Required]
    public TemplateStatus Status { get; set; }
}
