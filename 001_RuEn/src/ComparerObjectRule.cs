/*
 * Attribute rule that compares a property's object value with a comparer object, either through
 * Equals or by matching the text of each public property. CoreEngine passes the raw property
 * value, together with this attribute's Comparer, ErrorMessage and Operation, into Validate. A
 * failed check adds the message to this rule's BrokenRules and returns false, and CoreEngine then
 * records the message in the engine's list as well. Attribute arguments must be constants, typeof
 * expressions or arrays, so that is all the comparer can be when the rule is written as an
 * attribute.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace RuEn
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class ComparerObjectRule : CompareRuleBase
    {
        public ComparerObjectRule(Object comparer,CompareObjectEnum operation)
        {
            _comparer = comparer;
            _operation = operation;
        }

        public ComparerObjectRule(Object comparer,string ErrorMessage, CompareObjectEnum operation)
        {
            _comparer = comparer;
            _operation = operation;
            _errorMessage = ErrorMessage;
        }
        private Object _comparer;
        private CompareObjectEnum _operation;
        private string _errorMessage = "String Comparions failed !!!";

        public string ErrorMessage
        {
            get { return _errorMessage;}
            set {_errorMessage = value; }
        }

        public Object Comparer
        {
            get { return _comparer; }
            set { _comparer = value; }
        }


        public CompareObjectEnum Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }


        public bool Validate(Object value,Object Comparer,string ErrorMessage,CompareObjectEnum operation)
        {
            // A null value passes without any comparison.
            if (value != null && Comparer != string.Empty)
            {
                switch (operation)
                {
                    #region Equality Object
                    // ReferenceEquel and the default branch both use value.Equals, so the value's
                    // own Equals override decides; for example, boxed ints 5 and 5 pass.
                    case CompareObjectEnum.ReferenceEquel :
                        {
                            if (!value.Equals(Comparer)) //If values are not equal
                            {
                                this.BrokenRules.Add(ErrorMessage);
                                return false;
                            }
                            break;
                        }
                    #endregion

                    #region RerefenceNotEqual Object
                    // ReferenceNotEquel is the inverse: it fails when value.Equals(Comparer) is
                    // true.
                    case CompareObjectEnum.ReferenceNotEquel:
                        {
                            if (value.Equals(Comparer))
                            {
                                this.BrokenRules.Add(ErrorMessage);
                                return false;
                            }
                            break;
                        }
                    #endregion

                    #region ValueEqual Object
                    // ValueEquels does not use Equals and instead compares the two objects
                    // property by property through CheckObjectEquality.
                    case CompareObjectEnum.ValueEquels:
                        {
                            if (!CheckObjectEquality(value, Comparer))
                            {
                                this.BrokenRules.Add(ErrorMessage);
                                return false;
                            }
                            break;
                        }
                    #endregion

                    default:
                    #region Default
                        {
                            if (!value.Equals(Comparer)) //If values are not equal
                            {
                                this.BrokenRules.Add(ErrorMessage);
                                return false;
                            }
                            break;
                        }
                    #endregion
                }//Switch End
                    
            }
            return true;
        }

        /// <summary>
        /// Returns false at the first public property whose values differ as text, and true
        /// otherwise. Each property is looked up again by name on each side, and both values go
        /// through Convert.ToString before the string comparison.
        /// </summary>
        private bool CheckObjectEquality(Object value,Object Comparer)
        {
            System.Type typeValue = value.GetType();
            System.Type typeComparer = Comparer.GetType();
            System.Reflection.PropertyInfo[] infoObjects;
            // When the runtime types differ, no property is compared and the result is true.
            if (typeValue == typeComparer)
            {
                infoObjects = typeValue.GetProperties();
                foreach (System.Reflection.PropertyInfo nodeOfInfo in infoObjects)
                {
                    // A property is skipped only when both sides are null; Convert.ToString below
                    // turns a null on one side into empty text.
                    if (typeValue.GetProperty(nodeOfInfo.Name).GetValue(value, null) != null || typeComparer.GetProperty(nodeOfInfo.Name).GetValue(Comparer, null) != null)
                    {
                        if (Convert.ToString(typeValue.GetProperty(nodeOfInfo.Name).GetValue(value, null)) != Convert.ToString(typeComparer.GetProperty(nodeOfInfo.Name).GetValue(Comparer, null)))
                        {
                            return false;
                        }
                    }
                }
            }//if type check
            return true;
        }
    }
}
