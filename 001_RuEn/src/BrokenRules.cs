/*
 * A bindable list of error message strings that the rules and CoreEngine append to.
 */
using System;
using System.ComponentModel;

namespace RuEn
{
    [Serializable]
    public class BrokenRules : BindingList<string>
    {
        public BrokenRules()
        {

        }
    }
}
