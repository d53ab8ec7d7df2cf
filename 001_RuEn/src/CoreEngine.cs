/*
 * Validates an object by reading each of its public instance properties and running every rule
 * attribute found on that property. Validate clears the failure list and then calls ValidateRules.
 * ValidateRules matches each attribute to its concrete rule type, converts the property value to
 * the type that rule's Validate expects, and passes the attribute's own settings back in. Each
 * failed check appends the rule's ErrorMessage to _brokenRules, so isValid and BrokenRules report
 * on the latest call only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RuEn
{
    /// <summary>
    /// This Validator is the Core Component which validate the entities based on the Rules attached with the entities properties.
    /// You can call the Validate member from the entity or inherit this class to build more complex validation for your entities.
    /// </summary>
    public abstract class CoreEngine
    {
        /// <summary>
        /// Collects the failures of the latest Validate call; Validate clears it first.
        /// </summary>
        private BrokenRules _brokenRules = new BrokenRules();
        /// <summary>
        /// Walks the properties in the order GetProperties returns them and never stops early, so
        /// one property can add several messages. instance must not be null, since GetType is
        /// called on it.
        /// </summary>
        private void ValidateRules(Object instance)
        {
            Type type = instance.GetType();
            object propval;
            System.Attribute[] rules;
            // Only public instance properties are read; static and non-public ones are never
            // validated.
            PropertyInfo[] infoObjects = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            if (infoObjects.Length > 0)
            {
                foreach (PropertyInfo nodeOfProp in infoObjects)
                {
                    // The value is read before the rules are looked up, so every property getter
                    // runs even when it carries no rule, and a getter that throws ends the whole
                    // validation.
                    propval = nodeOfProp.GetValue(instance, null);
                    // Only attributes deriving from RuleBase are returned; other attributes on the
                    // property are ignored.
                    rules = System.Attribute.GetCustomAttributes(nodeOfProp, typeof(RuleBase), true);
                    foreach (Attribute nodeOfrules in rules)
                    {
                        #region RequiredRuleString
                        //If Property is attributed with RequiredStringRule
                        if (nodeOfrules is RequiredStringRule)
                        {
                            RequiredStringRule objTemprule = ((RequiredStringRule)(nodeOfrules));
                            // Convert.ToString turns a null property into an empty string, so null
                            // fails this rule just like "", and non-string values are checked
                            // through their text form.
                            if (!objTemprule.Validate(Convert.ToString(propval),objTemprule.ErrorMessage ))
                            {
                                _brokenRules.Add(objTemprule.ErrorMessage);
                            }
                        }
                        #endregion

                        #region RequiredRuleObject
                        //If Property is attributed with RequiredObjectRule
                        if (nodeOfrules is RequiredObjectRule)
                        {
                            RequiredObjectRule objTemprule = ((RequiredObjectRule)(nodeOfrules));
                            // The raw value is passed unconverted, so only null fails; an empty
                            // string or 0 passes.
                            if (!objTemprule.Validate(propval, objTemprule.ErrorMessage))
                            {
                                _brokenRules.Add(objTemprule.ErrorMessage);
                            }
                        }
                        #endregion

                        #region RegEx
                        //If Property is attributed with RegExRule
                        if (nodeOfrules is RegExRule)
                        {
                            RegExRule objTemprule = ((RegExRule)(nodeOfrules));
                            // A null property becomes empty text, which RegExRule lets pass.
                            if (!objTemprule.Validate(Convert.ToString(propval), objTemprule.Expression, objTemprule.ErrorMessage))
                            {
                                _brokenRules.Add(objTemprule.ErrorMessage);
                            }
                        }
                        #endregion

                        #region LengthRule
                        //If Property is attributed with LengthRule
                        if (nodeOfrules is LengthRule)
                        {
                            LengthRule objTemprule = ((LengthRule)(nodeOfrules));
                            // Length is measured on the text form of the value, so the rule also
                            // applies to numbers: an int 12345 is five characters long.
                            if (!objTemprule.Validate(Convert.ToString(propval), objTemprule.MaxLength,objTemprule.MinLength, objTemprule.ErrorMessage))
                            {
                                _brokenRules.Add(objTemprule.ErrorMessage);
                            }
                        }
                        #endregion

                        #region ComparerBoolRule
                        //If Property is attributed with ComparerBoolRule
                        if (nodeOfrules is ComparerBoolRule)
                        {
                            ComparerBoolRule objTemprule = ((ComparerBoolRule)(nodeOfrules));
                            // Convert.ToBoolean maps null to false, and a value that cannot be
                            // converted throws and ends validation.
                            if (!objTemprule.Validate(Convert.ToBoolean(propval), objTemprule.Comparer,objTemprule.ErrorMessage, objTemprule.Operation))
                            {
                                _brokenRules.Add(objTemprule.ErrorMessage);
                            }
                        }
                        #endregion

                        #region ComparerIntRule
                        //If Property is attributed with ComparerIntRule
                        if (nodeOfrules is ComparerIntRule)
                        {
                            ComparerIntRule objTemprule = ((ComparerIntRule)(nodeOfrules));
                            // Convert.ToInt32 maps null to 0 and throws on non-numeric text; a
                            // double is rounded, so 2.5 becomes 2.
                            if (!objTemprule.Validate(Convert.ToInt32(propval), objTemprule.Comparer, objTemprule.ErrorMessage, objTemprule.Operation))
                            {
                                _brokenRules.Add(objTemprule.ErrorMessage);
                            }
                        }
                        #endregion

                        #region ComparerObjectRule
                        //If Property is attributed with ComparerObjectRule
                        if (nodeOfrules is ComparerObjectRule)
                        {
                            ComparerObjectRule objTemprule = ((ComparerObjectRule)(nodeOfrules));
                            // The raw property value is passed, so ComparerObjectRule sees the
                            // boxed value or the object itself.
                            if (!objTemprule.Validate(propval, objTemprule.Comparer, objTemprule.ErrorMessage, objTemprule.Operation))
                            {
                                _brokenRules.Add(objTemprule.ErrorMessage);
                            }
                        }
                        #endregion

                        #region ComparerStringRule
                        //If Property is attributed with ComparerStringRule
                        if (nodeOfrules is ComparerStringRule)
                        {
                            ComparerStringRule objTemprule = ((ComparerStringRule)(nodeOfrules));
                            // The comparison works on the text form, so a non-string property is
                            // compared through Convert.ToString.
                            if (!objTemprule.Validate(Convert.ToString(propval), objTemprule.Comparer, objTemprule.ErrorMessage, objTemprule.Operation))
                            {
                               _brokenRules.Add(objTemprule.ErrorMessage);
                            }
                        }
                        #endregion
                        #region IntCollectionRule
                        //If Property is attributed with IntCollectionRule
                        if (nodeOfrules is IntCollectionRule)
                        {
                            IntCollectionRule objTemprule = ((IntCollectionRule)(nodeOfrules));
                            // The direct cast needs the value to implement IEnumerable<int>;
                            // anything else throws InvalidCastException, while null passes through
                            // and the rule accepts it.
                            if (!objTemprule.Validate((IEnumerable<int>)propval, objTemprule.ErrorMessage))
                            {
                                _brokenRules.Add(objTemprule.ErrorMessage);
                            }
                        }
                    #endregion
                        #region ObjectCollectionRule
                        //If Property is attributed with ObjectCollectionRule
                        if (nodeOfrules is ObjectCollectionRule)
                        {
                            ObjectCollectionRule objTemprule = ((ObjectCollectionRule)(nodeOfrules));
                            // The same cast rule applies for IList: an array or a List<T> works,
                            // but a plain IEnumerable does not.
                            if (!objTemprule.Validate((System.Collections.IList)propval, objTemprule.ErrorMessage))
                            {
                                _brokenRules.Add(objTemprule.ErrorMessage);
                            }
                        }
                    #endregion
                        #region StringCollectionRule
                        //If Property is attributed with StringCollectionRule
                        if (nodeOfrules is StringCollectionRule)
                        {
                            StringCollectionRule objTemprule = ((StringCollectionRule)(nodeOfrules));
                            // The property must implement IEnumerable<string>, for example
                            // string[] or List<string>.
                            if (!objTemprule.Validate((IEnumerable<string>)propval, objTemprule.ErrorMessage))
                            {
                                _brokenRules.Add(objTemprule.ErrorMessage);
                            }
                        }
                    #endregion

                    }
                }
            }
            
        }


        /// <summary>
        /// This method excutes the rules on the Class
        /// </summary>
        /// <param name="instance"></param>
        public virtual void Validate(Object instance)
        {
            // Clearing first makes the list reflect this call only, and callers holding the
            // BrokenRules reference see it emptied.
            _brokenRules.Clear();
            ValidateRules(instance);
        }

        /// <summary>
        /// This property states you the test result of a Validate Call
        /// </summary>
        public bool isValid
        {
            // True when no message was recorded, which includes the state before the first
            // Validate call.
            get { if (this._brokenRules == null || this._brokenRules.Count == 0) { return true; } else { return false; } }
        }

        /// <summary>
        /// If the Validate fails, then this property contaiones the list of validation errors.
        /// </summary>
        public BrokenRules BrokenRules
        {
            // The same list instance is returned each time, so its contents change under the
            // caller on the next Validate.
            get { return this._brokenRules; }
        }
    }
}
