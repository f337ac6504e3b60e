/*
 * Runs a manager free-text search with a Required Query and no user restriction.
 */
using System.ComponentModel.DataAnnotations;
using Server.Lib.ApiInteraction.Models;

namespace Server.Template.SDK.Models.Requests.Manager;

public class TemplateFilterSearchRequest : DataRangeRequest
{
    [Required] public string Query { get; set; }
}
