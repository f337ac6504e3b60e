/*
 * Identifies a template by Id alone, for manager get, manager delete and the inner call.
 */
using System.ComponentModel.DataAnnotations;

namespace Server.Template.SDK.Models.Requests.Manager;

public class TemplateByIdRequest
{
    [Required] public int Id { get; set; }
}
