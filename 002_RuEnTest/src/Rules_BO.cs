/*
 * Declares an entity whose public properties each carry one rule attribute: a required object,
 * boolean and object comparisons, and duplicate checks on int, string and object lists. Because of
 * this, a single Validate call exercises each kind of rule.
 */
using System;
using System.Collections.Generic;
using RuEn;

namespace RuEn_Test
{
    /// <summary>
    /// Carries the rules that Test_BO lacks; unlike Test_BO it can be wholly valid.
    /// </summary>
    public class Rules_BO : CoreEngine
    {
        [RequiredObjectRule("Error: Owner Required")]
        public object Owner { get; set; }

        [ComparerBoolRule(true, "Error: Active Must Be True", ComparerEnum.Equel)]
        public bool Active { get; set; }

        [ComparerBoolRule(true, "Error: Locked Must Not Be True", ComparerEnum.NotEquel)]
        public bool Locked { get; set; }

        /// <summary>
        /// StartDay must equal Monday and WorkDay must differ from Sunday. The tests break these
        /// rules with Tuesday and Sunday.
        /// </summary>
        [ComparerObjectRule(DayOfWeek.Monday, "Error: Start Day Must Be Monday", CompareObjectEnum.ReferenceEquel)]
        public DayOfWeek StartDay { get; set; }

        [ComparerObjectRule(DayOfWeek.Sunday, "Error: Work Day Must Not Be Sunday", CompareObjectEnum.ReferenceNotEquel)]
        public DayOfWeek WorkDay { get; set; }

        [IntCollectionRule("Error: Duplicate Number")]
        public List<int> Numbers { get; set; }

        [StringCollectionRule("Error: Duplicate Name")]
        public List<string> Names { get; set; }

        [ObjectCollectionRule("Error: Duplicate Item")]
        public List<object> Items { get; set; }
    }
}
