/*
 * Searches one user's templates by free text. UserId and Query are Required, and paging comes from
 * DataRangeRequest.
 */
using System.ComponentModel.DataAnnotations;
using Server.Lib.ApiInteraction.Models;

namespace Server.Template.SDK.Models.Requests.Customer;

public class TemplateFilterSearchRequest : DataRangeRequest
{
    [Required]
    public int UserId { get; set; }
    
    [Required]
    public string Query { get; set; }
}
