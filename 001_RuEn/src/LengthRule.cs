/*
 * Attribute rule that checks the trimmed length of a string property against an inclusive minimum
 * and maximum.
 */
using System;

namespace RuEn
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class LengthRule : RuleBase 
    {
        private int _minLength = 0;
        private string _errorMessage = "Input is of in-correct Length" ;
        private int _maxLength = 100;
        

        /// <summary>
        /// This constructor leaves the message at its default text, because ErrorMessage reads back
        /// _errorMessage.
        /// </summary>
        public LengthRule(int MaxLength,int MinLength )
        {
            _maxLength = MaxLength;
            _minLength = MinLength;
            _errorMessage = ErrorMessage;
        }

        public LengthRule(int MaxLength,int MinLength,string ErrorMessage )
        {
            _maxLength = MaxLength;
            _minLength = MinLength;
            _errorMessage = ErrorMessage;
        }


        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        public int MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; }
        }

        public int MinLength
        {
            get { return _minLength; }
            set { _minLength = value; }
        }

        /// <summary>
        /// Bounds are inclusive and measured after Trim: with MinLength 2 and MaxLength 5, "  ab "
        /// has length 2 and passes, while "abcdef" fails. Null or empty input passes, but
        /// whitespace-only input trims to length 0 and fails when MinLength is above 0.
        /// </summary>
        public bool Validate(string value, int MaxLength, int MinLength, string ErrorMessage)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (value.Trim().Length < MinLength || value.Trim().Length > MaxLength)
                {
                    this.BrokenRules.Add(ErrorMessage);
                    return false;
                }
            }
            return true;
        }
    }
}
