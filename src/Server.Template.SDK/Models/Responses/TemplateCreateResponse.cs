/*
 * Returns only the Id given to a newly created template.
 */
namespace Server.Template.SDK.Models.Responses;

public class TemplateCreateResponse
{
    public int Id { get; set; }
}
