/*
 * Test object whose properties carry RuEn rule attributes; CoreEngineTest sets them and checks
 * that these messages appear in BrokenRules after validation.
 */
using RuEn;

namespace RuEn_Test
{
    public class Test_BO : CoreEngine
    {       
        
        /// <summary>
        /// Given no message, unlike every other rule here.
        /// </summary>
        [RequiredStringRule]
        public string Address { get; set; }

        /// <summary>
        /// Four rules on one property, so one value can break several; each test looks for just one
        /// message.
        /// </summary>
        [LengthRule(20, 2, "Error: Length Rule Failed")]
        [RequiredStringRule("Error: Required Rule Failed")]
        [ComparerStringRule("test_comparer", "Error: Comparision Rule Failed", ComparerEnum.Equel)]
        [RegExRule(@"\w+\@\w+\.com", "Error: RegEx Rule Failed")]
        public string Name { get; set; }
        
        [ComparerStringRule("test_comparer", "Error: Comparision Rule Failed", ComparerEnum.NotEquel)]
        public string Email { get; set; }
        
        [ComparerIntRule(10, "Error: Comparision Rule Failed", ComparerIntEnum.GreaterThan)]
        public int Age1 { get; set; }
        
        [ComparerIntRule(5, "Error: Comparision Rule Failed", ComparerIntEnum.LessThan)]
        public int Age2 { get; set; }   
}

}
