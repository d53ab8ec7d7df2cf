/*
 * Abstract RuleBase subclass shared by the four comparer rules; it adds no members of its own.
 */
namespace RuEn
{
    public abstract class CompareRuleBase : RuleBase
    {
        protected CompareRuleBase()
        {

        }

    }
}
