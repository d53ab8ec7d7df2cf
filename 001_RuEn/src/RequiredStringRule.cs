/*
 * Attribute rule that fails when a string property is null or empty.
 */
using System;

namespace RuEn
{
    [AttributeUsage(AttributeTargets.Property,AllowMultiple = true, Inherited = false)]

    public class RequiredStringRule : RequiredRuleBase
    {
        private string _errorMessage = "Data Required for the Field";

        public RequiredStringRule()
        {
            
        }

        public RequiredStringRule(string ErrorMessage)
        {
            _errorMessage = ErrorMessage;
        }
        public string ErrorMessage
        {
            get {return _errorMessage;}
            set { _errorMessage = value; }
        }


        /// <summary>
        /// Whitespace is not trimmed, so " " passes. CoreEngine converts null to an empty string
        /// before calling, so for a non-string property only an empty text form fails.
        /// </summary>
        public bool Validate(string value, string ErrorMessage)
        {
            if (string.IsNullOrEmpty(value))
            {
                this.BrokenRules.Add(ErrorMessage);
                return false;
            }
                return true;
        }
    }
}
