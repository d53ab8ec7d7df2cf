/*
 * NUnit tests that each build a fresh Test_BO, set the properties under test, call Validate and
 * assert that an expected error message is among its BrokenRules. The messages are the strings
 * declared in the rule attributes on Test_BO, so a message changed there must be changed here too.
 * Each assert only checks that the message is present, not that it is the only broken rule.
 */
using System;
using System.Linq;
using NUnit.Framework;
using RuEn;

namespace RuEn_Test
{
    [TestFixture]
    public class CoreEngineTest
    {
        /// <summary>
        /// Shared by all tests, but each test assigns a new instance before use, so broken rules
        /// from one test are not read by another.
        /// </summary>
        Test_BO test_bo;

        [Test]
        public void RequiredRuleNegative_Test()
        {
            test_bo = new Test_BO();
            // Address has its own required rule; giving it a value keeps the test about Name.
            test_bo.Address = "test_address";
            test_bo.Name = string.Empty;
            // Validate is given the object to check, here the instance itself, and its results are
            // read back from BrokenRules.
            test_bo.Validate(test_bo);
            Assert.Contains("Error: Required Rule Failed", test_bo.BrokenRules, "Required Rule Failed");
        }

        [Test]
        public void LengthMinRuleNegative_Test()
        {
            test_bo = new Test_BO();
            test_bo.Address = "test_address";
            // One character, under the 2 passed to Name's LengthRule.
            test_bo.Name = "a";
            test_bo.Validate(test_bo);
            Assert.Contains("Error: Length Rule Failed", test_bo.BrokenRules, "Min Length Rule Failed");
        }

        [Test]
        public void LengthMaxRuleNegative_Test()
        {
            test_bo = new Test_BO();
            test_bo.Address = "test_address";
            // 21 characters, one more than the 20 passed to Name's LengthRule.
            test_bo.Name = "123456789012345678901";
            test_bo.Validate(test_bo);
            Assert.Contains("Error: Length Rule Failed", test_bo.BrokenRules, "Max Length Rule Failed");
        }

        [Test]
        public void RegExRuleNegative_Test()
        {
            test_bo = new Test_BO();
            test_bo.Address = "test_address";
            // "aaaa" has no @ or .com, so it cannot match the pattern on Name.
            test_bo.Name = "aaaa";
            test_bo.Validate(test_bo);
            Assert.Contains("Error: RegEx Rule Failed", test_bo.BrokenRules, "Regex Rule Failed");
        }

        [Test]
        public void ComparerEquelRuleNegative_Test()
        {
            test_bo = new Test_BO();
            test_bo.Address = "test_address";
            // "aaaa" differs from "test_comparer", which Name's Equel rule compares against.
            test_bo.Name = "aaaa";
            test_bo.Validate(test_bo);
            Assert.Contains("Error: Comparision Rule Failed", test_bo.BrokenRules, "Equel Compare Rule Failed");
        }

        [Test]
        public void ComparerNotEquelRuleNegative_Test()
        {
            test_bo = new Test_BO();
            test_bo.Address = "test_address";
            test_bo.Name = "test_comparer";
            // Email equals "test_comparer" while its rule uses NotEquel.
            test_bo.Email = "test_comparer";
            test_bo.Validate(test_bo);
            Assert.Contains("Error: Comparision Rule Failed", test_bo.BrokenRules, "Not EquelCompare Rule Failed");
        }

        [Test]
        public void ComparerGreaterRuleNegative_Test()
        {
            test_bo = new Test_BO();
            test_bo.Address = "test_address";
            test_bo.Name = "test_comparer";
            // 8 is not greater than the 10 that Age1's GreaterThan rule compares against.
            test_bo.Age1 = 8;
            test_bo.Validate(test_bo);
            Assert.Contains("Error: Comparision Rule Failed", test_bo.BrokenRules, "Greater Compare Rule Failed");
        }

        [Test]
        public void ComparerLessRuleNegative_Test()
        {
            test_bo = new Test_BO();
            test_bo.Address = "test_address";
            test_bo.Name = "test_comparer";
            // 10 is not less than the 5 that Age2's LessThan rule compares against.
            test_bo.Age2 = 10;
            test_bo.Validate(test_bo);
            Assert.Contains("Error: Comparision Rule Failed", test_bo.BrokenRules, "Less Compare Rule Failed");
        }
    }
}
