using RuEn;
using TestingRule;

namespace RuEn_Test
{
    public class Test_BO : BaseBusinessObject<Test_BO>
    {       
        
        [RequiredRule]
        public string Address { get; set; }

        /// <summary>
        /// Name carries four rules, so each test must give a value that breaks only the rule it
        /// checks, or must look for that rule's own message.
        /// </summary>
        [LengthRule(20, 2, "Error: Length Rule Failed")]
        [RequiredRule("Error: Required Rule Failed")]
        [ComparerRule("test_comparer", "Error: Comparision Rule Failed", ComparerEnum.Equel)]
        [RegExRule(@"\w+\@\w+\.com", "Error: RegEx Rule Failed")]
        public string Name { get; set; }
        
        /// <summary>
        /// Name and Email share the comparison message, so its presence alone does not show which
        /// property failed.
        /// </summary>
        [ComparerRule("test_comparer", "Error: Comparision Rule Failed", ComparerEnum.NotEquel)]
        public string Email { get; set; }
        
        [ComparerRule(10, "Error: Comparision Rule Failed", ComparerEnum.Greater)]
        public int Age1 { get; set; }
        
        [ComparerRule(5, "Error: Comparision Rule Failed", ComparerEnum.Less)]
        public int Age2 { get; set; }   
}

}
