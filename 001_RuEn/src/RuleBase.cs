/*
 * Abstract attribute base that gives each rule its own BrokenRules list, created in the
 * constructor; the rules' Validate methods append to this list on failure.
 */
using System;

namespace RuEn
{
    public abstract class RuleBase : System.Attribute
    {
        private BrokenRules _brokenRules;
        public RuleBase()
        {
            _brokenRules = new BrokenRules();
        }
        private string _invalidData = "Data Invalid";

        public BrokenRules BrokenRules
        {
            get{return _brokenRules;}
            set { _brokenRules = value; }
        }


        public string InvalidData
        {
            get {return _invalidData;}
            set {_invalidData = value; }
        }
        
    }
}
