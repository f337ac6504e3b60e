/*
 * Filters one user's templates by a list of statuses and an optional date window, with paging
 * inherited from DataRangeRequest.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Server.Lib.ApiInteraction.Models;
using Server.Template.SDK.Enums;
using Server.Template.SDK.Models.Validations;

namespace Server.Template.SDK.Models.Requests.Customer;

public class TemplateFilterByFieldsRequest : DataRangeRequest
{
    [Required]
    public int UserId { get; set; }

    public List<TemplateStatus> Statuses { get; set; }

    /// <summary>
    /// From and To check each other. If both are set and equal, both rules fail, and if either is
    /// null, both checks pass.
    /// </summary>
    [DataCompare("To", ValueComparison.IsLessThan, ErrorMessage = "From date must be earlier than end date.")]
    public DateTimeOffset? From { get; set; }

    [DataCompare("From", ValueComparison.IsGreaterThan, ErrorMessage = "To date must be later than start date.")]
    public DateTimeOffset? To { get; set; }
}
