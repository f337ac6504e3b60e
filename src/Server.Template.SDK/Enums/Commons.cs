/*
 * Holds template statuses, the two comparison modes read by DataCompareAttribute, and the failure
 * enums, each with one member valued 0.
 */
namespace Server.Template.SDK.Enums;

public enum TemplateStatus
{
    Good = 10,
    Bad = 20,
    SomeElse = 30,
}

public enum ValueComparison
{
    IsLessThan,
    IsGreaterThan
}

public enum TemplateFailCommons
{
    Empty = 0,
}

public enum CreateFail
{
    Exists = 0,
}

public enum UpdateFail
{
    Unknown = 0,
}

public enum PatchFail
{
    NotFound = 0,
}
