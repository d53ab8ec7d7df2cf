/*
 * Attribute rule that fails when an int collection property contains the same number twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RuEn
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class IntCollectionRule : CollectionRuleBase 
    {
        public IntCollectionRule()
        {

        }

        public IntCollectionRule(string ErrorMessage)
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
        /// Returns false at the first repeated value; for example, {1, 2, 1} stops on the third
        /// item. Null and empty collections pass. Unlike most rules it adds nothing to its own
        /// BrokenRules, so only CoreEngine records the message. Each item is searched for in a
        /// List, so time grows with the square of the count.
        /// </summary>
        public bool Validate(IEnumerable<int> value, string ErrorMessage)
        {
            bool result = true;
            List<int> tempCollection = new List<int>();
            if (value != null)
            {
                foreach (int nodeOffValue in value)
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
