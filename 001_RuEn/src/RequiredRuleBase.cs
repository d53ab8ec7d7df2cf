/*
 * Abstract RuleBase subclass shared by the two required-value rules; it adds no members.
 */
namespace RuEn
{
    public abstract class RequiredRuleBase : RuleBase
    {
        protected RequiredRuleBase()
        {

        }
    }
}
