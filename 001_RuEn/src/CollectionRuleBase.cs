/*
 * Abstract RuleBase subclass that groups the three duplicate-checking collection rules; it adds no
 * members.
 */
namespace RuEn
{
    public abstract class CollectionRuleBase : RuleBase
    {
        protected CollectionRuleBase()
        {

        }
    }
}
