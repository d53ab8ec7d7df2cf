/*
 * Attribute rule that requires a string property to match a regular expression.
 */
using System;
using System.Text.RegularExpressions;
namespace RuEn
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class RegExRule : RuleBase 
    {
        private string _expression = string.Empty;
        private string _errorMessage = "The input doesn't match the defined criteria";

        
        public RegExRule(string expression)
        {
            _expression = expression;
        }

        public RegExRule(string expression,string ErrorMessage)
        {
            _expression = expression;
            _errorMessage = ErrorMessage;
        }

        public string Expression
        {
            get { return _expression; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        /// <summary>
        /// A null or empty value, or an empty pattern, passes without matching. The Regex is built
        /// on every call, and IsMatch accepts a match anywhere in the text, so the pattern \d
        /// accepts "a1" unless it is anchored with ^ and $. An invalid pattern throws
        /// ArgumentException here.
        /// </summary>
        public bool Validate(string value,string Expression,string ErrorMessage)
        {
            if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(Expression))
            {
                Regex objRegex = new Regex(Expression);
                if (!objRegex.IsMatch(value))
                {
                    this.BrokenRules.Add(ErrorMessage);
                    return false;
                }
            }
            return true;
        }
    }
}
