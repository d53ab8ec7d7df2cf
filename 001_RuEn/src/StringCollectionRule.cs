/*
 * Attribute rule that fails when a string collection property repeats a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RuEn
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class StringCollectionRule : CollectionRuleBase 
    {
        public StringCollectionRule()
        {

        }

        public StringCollectionRule(string ErrorMessage)
        {
            _errorMessage = ErrorMessage;
        }

        private string _errorMessage = "Duplicate Items found";

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        /// <summary>
        /// Returns false at the first repeat; null and empty collections pass, and nothing is added
        /// to this rule's BrokenRules. List&lt;string&gt;.Contains compares ordinally and
        /// case-sensitively, so "a" and "A" are distinct, while two null entries count as
        /// duplicates.
        /// </summary>
        public bool Validate(IEnumerable<string> value, string ErrorMessage)
        {
            bool result = true;
            List<string> tempCollection = new List<string>();
            if (value != null)
            {
                foreach (string nodeOffValue in value)
                {
                    if (tempCollection.Contains(nodeOffValue))
                    {
                        result = false;
                        break;
                    }
                    else
                    {
                        tempCollection.Add(nodeOffValue);
                    }
                }
            }
            return result;
        }
    }
}
