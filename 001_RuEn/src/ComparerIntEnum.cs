/*
 * Operations that ComparerIntRule applies between a property value and its comparer.
 */
namespace RuEn
{
    public enum ComparerIntEnum
    {
        Equel,
        NotEquel,
        GreaterThan,
        LessThan,
    }
}
