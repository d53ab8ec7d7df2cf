/*
 * Attribute rule that fails when a list property holds the same item twice, judged by Equals.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RuEn
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class ObjectCollectionRule : CollectionRuleBase 
    {
        public ObjectCollectionRule()
        {

        }

        public ObjectCollectionRule(string ErrorMessage)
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
        /// Returns false at the first item already seen; null and empty lists pass, and no message
        /// is added to this rule's BrokenRules. ArrayList.Contains uses Equals, so objects without
        /// an Equals override count as duplicates only when they are the same instance, and two
        /// null items do count as duplicates.
        /// </summary>
        public bool Validate(System.Collections.IList value, string ErrorMessage)
        {
            bool result = true;
            System.Collections.IList tempCollection = new System.Collections.ArrayList();
            if (value != null)
            {
                foreach (object nodeOffValue in value)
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
