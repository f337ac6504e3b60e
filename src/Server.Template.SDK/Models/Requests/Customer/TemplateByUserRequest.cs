/*
 * Identifies one template by its Id together with the UserId of the request.
 */
using System.ComponentModel.DataAnnotations;

namespace Server.Template.SDK.Models.Requests.Customer;

public class TemplateByUserRequest
{
    [Required] public int Id { get; set; }
    [Required] public int UserId { get; set; }
}
