/*
 * Checks the rule attributes on Rules_BO through Validate, plus one ComparerObjectRule used on its
 * own. Each entity test starts from ValidRules_BO, changes only the properties its rules target,
 * calls Validate, and then checks isValid and the exact BrokenRules messages. The last test calls
 * a rule's own Validate and reads that rule's BrokenRules.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using RuEn;

namespace RuEn_Test
{
    [TestFixture]
    public class RulesTest
    {
        /// <summary>
        /// An entity on which every rule holds; each test breaks only the rules it checks.
        /// </summary>
        private static Rules_BO ValidRules_BO()
        {
            // Items holds the int 1 and the string "1". ValidEntity_Test expects no broken rules,
            // so ObjectCollectionRule treats these two values as distinct.
            return new Rules_BO
            {
                Owner = new object(),
                Active = true,
                Locked = false,
                StartDay = DayOfWeek.Monday,
                WorkDay = DayOfWeek.Tuesday,
                Numbers = new List<int> { 1, 2 },
                Names = new List<string> { "a", "b" },
                Items = new List<object> { 1, "1" },
            };
        }

        [Test]
        public void ValidEntity_Test()
        {
            Rules_BO rules_bo = ValidRules_BO();
            rules_bo.Validate(rules_bo);
            Assert.IsTrue(rules_bo.isValid);
            // An empty BrokenRules shows that no rule fires on the baseline, so a message in
            // another test can only come from the properties that test changed.
            Assert.IsEmpty(rules_bo.BrokenRules);
        }

        [Test]
        public void RequiredObjectRuleNegative_Test()
        {
            Rules_BO rules_bo = ValidRules_BO();
            rules_bo.Owner = null;
            rules_bo.Validate(rules_bo);
            Assert.IsFalse(rules_bo.isValid);
            // AreEqual checks both count and order, so exactly one message is expected: clearing
            // Owner must leave every other rule passing.
            CollectionAssert.AreEqual(new[] { "Error: Owner Required" }, rules_bo.BrokenRules);
            // Validating again after the entity is corrected reports only the new result.
            rules_bo.Owner = new object();
            rules_bo.Validate(rules_bo);
            Assert.IsTrue(rules_bo.isValid);
        }

        [Test]
        public void ComparerBoolRuleNegative_Test()
        {
            Rules_BO rules_bo = ValidRules_BO();
            rules_bo.Active = false;
            rules_bo.Locked = true;
            rules_bo.Validate(rules_bo);
            // Two rules break at once. AreEquivalent ignores order, so the test fixes which
            // messages appear but not the order the rules run in.
            CollectionAssert.AreEquivalent(new[] { "Error: Active Must Be True", "Error: Locked Must Not Be True" }, rules_bo.BrokenRules);
        }

        [Test]
        public void ComparerObjectRuleNegative_Test()
        {
            Rules_BO rules_bo = ValidRules_BO();
            rules_bo.StartDay = DayOfWeek.Tuesday;
            rules_bo.WorkDay = DayOfWeek.Sunday;
            rules_bo.Validate(rules_bo);
            CollectionAssert.AreEquivalent(new[] { "Error: Start Day Must Be Monday", "Error: Work Day Must Not Be Sunday" }, rules_bo.BrokenRules);
        }

        [Test]
        public void CollectionRulesNegative_Test()
        {
            Rules_BO rules_bo = ValidRules_BO();
            // Each list repeats its first element once, as in Numbers {1, 2, 1}, so each
            // collection rule reports one message.
            rules_bo.Numbers = new List<int> { 1, 2, 1 };
            rules_bo.Names = new List<string> { "a", "b", "a" };
            rules_bo.Items = new List<object> { 1, "1", 1 };
            rules_bo.Validate(rules_bo);
            CollectionAssert.AreEquivalent(new[] { "Error: Duplicate Number", "Error: Duplicate Name", "Error: Duplicate Item" }, rules_bo.BrokenRules);
        }

        private class Person
        {
            public string Name { get; set; }
            public int Age { get; set; }
        }

        [Test]
        public void ComparerObjectValueEquelsNull_Test()
        {
            ComparerObjectRule rule = new ComparerObjectRule(null, "not the same", CompareObjectEnum.ValueEquels);
            // Two separate Person instances with the same Name and Age pass ValueEquels, so the
            // comparison goes by property values rather than references.
            Assert.IsTrue(rule.Validate(new Person { Name = "Ann", Age = 30 }, new Person { Name = "Ann", Age = 30 }, rule.ErrorMessage, CompareObjectEnum.ValueEquels));
            Assert.IsFalse(rule.Validate(new Person { Name = "Ann", Age = 30 }, new Person { Name = null, Age = 30 }, rule.ErrorMessage, CompareObjectEnum.ValueEquels));
            // Only the failing call left a message, so the passing call before it added nothing to
            // the rule's BrokenRules.
            CollectionAssert.AreEqual(new[] { "not the same" }, rule.BrokenRules);
        }
    }
}
