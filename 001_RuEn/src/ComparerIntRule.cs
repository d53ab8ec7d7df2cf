/*
 * Attribute rule that compares an int property with a fixed int using one of the four operations
 * in ComparerIntEnum. CoreEngine converts the property value with Convert.ToInt32, so a null
 * property arrives as 0. It then passes this attribute's Comparer, ErrorMessage and Operation into
 * Validate. On failure the message goes into this rule's own BrokenRules, and CoreEngine also adds
 * it to the engine's list.
 */
using System;
using System.Collections.Generic;

namespace RuEn
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class ComparerIntRule : CompareRuleBase 
    {
        /// <summary>
        /// Without a message argument, the default text in _errorMessage stays in place.
        /// </summary>
        public ComparerIntRule(int comparer, ComparerIntEnum operation)
        {
            _comparer = comparer;
            _operation = operation;
        }

        public ComparerIntRule(int comparer,string ErrorMessage,ComparerIntEnum operation)
        {
            _comparer = comparer;
            _operation = operation;
            _errorMessage = ErrorMessage;
        }
        private int _comparer;
        private ComparerIntEnum _operation;
        private string _errorMessage = "String Comparions failed !!!";

        public string ErrorMessage
        {
            get { return _errorMessage;}
            set { _errorMessage = value; }
        }

        public int Comparer
        {
            get { return _comparer; }
            set { _comparer = value; }
        }

        public ComparerIntEnum Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        /// <summary>
        /// Returns true unless the chosen operation fails; in that case ErrorMessage is added to
        /// BrokenRules and false is returned at once.
        /// </summary>
        public bool Validate(int value,int Comparer,string ErrorMessage, ComparerIntEnum operation)
        {
            switch (operation)
            {
                #region Equlity Int
                case ComparerIntEnum.Equel:
                    {
                        if (value != Comparer) //If values are not equal
                        {
                            this.BrokenRules.Add(ErrorMessage);
                            return false;
                        }
                        break;
                    }
                #endregion

                #region NotEqul Int
                case ComparerIntEnum.NotEquel:
                    {
                        if (value == Comparer)
                        {
                            this.BrokenRules.Add(ErrorMessage);
                            return false;
                        }
                        break;
                    }
                #endregion

                #region GreaterThan Int
                // GreaterThan only rejects values below Comparer, so equality passes: with
                // Comparer 10, values 10 and 11 pass and 9 fails.
                case ComparerIntEnum.GreaterThan:
                    {

                        if (value < Comparer)
                        {
                            this.BrokenRules.Add(ErrorMessage);
                            return false;
                        }

                        break;
                    }
                #endregion

                #region LessThan Int
                // LessThan mirrors this: with Comparer 10, values 10 and 9 pass and 11 fails.
                case ComparerIntEnum.LessThan:
                    {
                        if (value > Comparer)
                        {
                            this.BrokenRules.Add(ErrorMessage);
                            return false;
                        }
                        break;
                    }
                #endregion

                #region Default
                // An operation value outside the enum falls back to an equality check.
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
