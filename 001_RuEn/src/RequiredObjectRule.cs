/*
 * Attribute rule that fails only when the property value is null.
 */
using System;

namespace RuEn
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false,AllowMultiple=true)]

    public class RequiredObjectRule : RequiredRuleBase
    {
        private string _errorMessage = "Data Required for the Field";

        public RequiredObjectRule()
        {

        }

        public RequiredObjectRule(string ErrorMessage)
        {
            _errorMessage = ErrorMessage;
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }


        /// <summary>
        /// CoreEngine passes the raw value, so an empty string, 0 or an empty list all pass. On
        /// null, the message goes into this rule's BrokenRules and false is returned.
        /// </summary>
        public bool Validate(object value, string ErrorMessage)
        {
            if (value == null)
            {
                this.BrokenRules.Add(ErrorMessage);
                return false;
            }
            return true;
        }
    }
}
