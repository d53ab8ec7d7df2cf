/*
 * Selects how ComparerObjectRule compares a property value with its comparer object.
 */
using System;

namespace RuEn
{
    public enum CompareObjectEnum
    {
        ReferenceEquel ,
        ReferenceNotEquel,
        ValueEquels,
    } //Enum End
}
