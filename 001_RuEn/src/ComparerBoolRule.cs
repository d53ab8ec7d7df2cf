/*
 * Attribute rule that checks a bool property against a fixed bool, requiring either equality or
 * inequality. CoreEngine reads the property, converts it with Convert.ToBoolean and passes this
 * attribute's own Comparer, ErrorMessage and Operation back into Validate. A failure is recorded
 * twice: Validate adds the message to this rule's own BrokenRules, and CoreEngine then adds it to
 * the engine's list.
 */
using System;
using System.Collections.Generic;

namespace RuEn
{
    /// <summary>
    /// Several of these may sit on one property, and each is checked on its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class ComparerBoolRule : CompareRuleBase 
    {
        public ComparerBoolRule(bool comparer, ComparerEnum operation)
        {
            _comparer = comparer;
            _operation = operation;
        }

        public ComparerBoolRule(bool comparer, string ErrorMessage, ComparerEnum operation)
        {
            _comparer = comparer;
            _operation = operation;
            _errorMessage = ErrorMessage;
        }
        private bool _comparer;
        private ComparerEnum _operation;
        private string _errorMessage = "Bool Comparions failed";

        public string ErrorMessage
        {
            get { return _errorMessage;}
            set { _errorMessage = value; }
        }

        public bool Comparer
        {
            get { return _comparer; }
            set { _comparer = value; }
        }

        public ComparerEnum Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        /// <summary>
        /// Returns false and records ErrorMessage when the check fails; the arguments, not the
        /// properties, decide the outcome. Example: value true and Comparer true pass under Equel,
        /// while the same inputs fail under NotEquel.
        /// </summary>
        public bool Validate(bool value,bool Comparer,string ErrorMessage,ComparerEnum operation)
        {
            switch (operation)
            {
                #region Equality Bool
                case ComparerEnum.Equel:
                    {
                        if (value != Comparer) //If values are not equal
                        {
                            this.BrokenRules.Add(ErrorMessage);
                            return false;
                        }
                        break;
                    }
                #endregion

                #region Not Equal Bool
                case ComparerEnum.NotEquel:
                    {
                        if (value == Comparer) //If values are equal
                        {
                            this.BrokenRules.Add(ErrorMessage);
                            return false;
                        }
                        break;
                    }
                #endregion

                #region Default
                // Any other operation value is treated like Equel.
                default:
                    {
                        if (value != Comparer) //If values are not equal
                        {
                            this.BrokenRules.Add(ErrorMessage);
                            return false;
                        }
                        break;
                    }
                #endregion
            }//Switch
                return true;
            }
    }
}
