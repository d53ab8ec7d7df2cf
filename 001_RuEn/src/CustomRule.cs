/*
 * Property attribute whose Validate always returns true; it derives from Attribute rather than
 * RuleBase.
 */
using System;

namespace RuEn
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false,AllowMultiple = true)]
    public class CustomRule :System.Attribute 
    {
        
        public CustomRule()
        {
        }

        public bool Validate()
        {
            return true;
        }
    }
}
