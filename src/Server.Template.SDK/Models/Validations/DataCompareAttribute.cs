/*
 * Validates one property against a sibling property whose name is given to the attribute, and is
 * used to keep From before To. The sibling is read by reflection from the object under validation.
 * A null value on either side counts as valid, so an open-ended date window passes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Server.Template.SDK.Enums;

namespace Server.Template.SDK.Models.Validations
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DataCompareAttribute : ValidationAttribute
    {
        private string CompareToFieldName { get; set; }
        private ValueComparison ComparisonOperator { get; set; }

        public DataCompareAttribute(string compareToFieldName, ValueComparison comparisonOperator)
        {
            CompareToFieldName = compareToFieldName;
            ComparisonOperator = comparisonOperator;
        }

        /// <summary>
        /// Reports an error only when both values are DateTimeOffset and the comparison fails, or
        /// when the value is some other type.
        /// </summary>
        protected override ValidationResult? IsValid(object? value1, ValidationContext validationContext)
        {
            if (value1 == null)
                return ValidationResult.Success;

            // If no property has that name, propertyInfo is null, value2 becomes null, and
            // validation passes.
            var propertyInfo = validationContext.ObjectType.GetProperty(CompareToFieldName);
            object? value2 = propertyInfo?.GetValue(validationContext.ObjectInstance, null);
            if (value2 == null)
                return ValidationResult.Success;

            // A DateTimeOffset? that holds a value boxes as a plain DateTimeOffset, so nullable
            // properties take this branch. Any other type ends at "Unknown value type".
            if (value1.GetType() == typeof(DateTimeOffset))
            {
                var dateTime1 = (DateTimeOffset)value1;
                var dateTime2 = (DateTimeOffset)value2;

                switch (ComparisonOperator)
                {
                    // Both comparisons are strict. Equal From and To fail IsLessThan on From and
                    // IsGreaterThan on To, giving two errors.
                    case ValueComparison.IsLessThan:
                        if (dateTime1 < dateTime2)
                            return ValidationResult.Success;
                        // base.ErrorMessage is the text set through the ErrorMessage named
                        // argument on the property's attribute.
                        return new ValidationResult(base.ErrorMessage);
                    case ValueComparison.IsGreaterThan:
                        if (dateTime1 > dateTime2)
                            return ValidationResult.Success;
                        return new ValidationResult(base.ErrorMessage);
                }
            }

            return new ValidationResult("Unknown value type");
        }
    }
}
