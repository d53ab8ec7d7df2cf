/*
 * Operations for the bool and string comparer rules: equal or not equal.
 */
namespace RuEn
{
    public enum ComparerEnum
    {
        Equel,
        NotEquel,
    }
}
