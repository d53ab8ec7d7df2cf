/*
 * Attribute rule that checks a string property against a fixed string for equality or inequality,
 * ignoring case and surrounding whitespace. CoreEngine converts the property with Convert.ToString
 * and passes this attribute's Comparer, ErrorMessage and Operation into Validate. A failure is
 * recorded in this rule's BrokenRules and then in the engine's list.
 */
using System;
using System.Collections.Generic;

namespace RuEn
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class ComparerStringRule : CompareRuleBase 
    {
        
        
        public ComparerStringRule(string comparer, ComparerEnum operation)
        {
            _comparer = comparer;
            _operation = operation;
        }

        public ComparerStringRule(string comparer, string ErrorMessage, ComparerEnum operation)
        {
            _comparer = comparer;
            _operation = operation;
            _errorMessage = ErrorMessage;
        }
        private ComparerEnum _operation;
        private string _errorMessage = "String Comparions failed !!!";
        /// <summary>
        /// Starts empty, and an empty comparer makes Validate pass every value.
        /// </summary>
        private string _comparer = string.Empty;

        public string ErrorMessage
        {
            get { return _errorMessage;}
            set { _errorMessage = value; }
        }

        public string Comparer
        {
            get {return _comparer ;}
            set {_comparer = value; }
        }

        public ComparerEnum Operation
        {
            get {return _operation;}
            set { _operation = value; }
        }

        public bool Validate(string value,string Comparer,string ErrorMessage, ComparerEnum operation)
        {
            // If either string is null or empty, the rule passes, so an empty property never fails
            // here under either operation.
            if (!string.IsNullOrEmpty(value)&& !string.IsNullOrEmpty(Comparer))
            {
                switch (operation)
                {
                    #region Equality
                    case ComparerEnum.Equel:
                        {
                            // Both sides are trimmed and upper-cased with the current culture
                            // before comparing: value " abc " against comparer "ABC" counts as
                            // equal, so Equel passes and NotEquel fails.
                            if (value.Trim().ToUpper() != Comparer.Trim().ToUpper()) //If values are not equal
                            {
                                this.BrokenRules.Add(ErrorMessage);
                                return false;
                            }
                            break;
                        }
                    #endregion

                    #region Not Equal
                    case ComparerEnum.NotEquel:
                        {
                            if (value.Trim().ToUpper()  == Comparer.Trim().ToUpper())
                            {
                                this.BrokenRules.Add(ErrorMessage);
                                return false;
                            }
                            break;
                        }
                        #endregion

                    #region Default
                    // Any other operation value falls back to the Equel check.
                    default:
                        {
                            if (value.Trim().ToUpper() != Comparer.Trim().ToUpper()) //If values are not equal
                            {
                                this.BrokenRules.Add(ErrorMessage);
                                return false;
                            }
                            break;
                        }
                        #endregion
                }//Switch End
            }//if end
            return true;
        }
    }
}
