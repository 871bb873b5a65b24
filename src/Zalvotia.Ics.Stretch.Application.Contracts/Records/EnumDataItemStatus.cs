/*
 * Status of a detail's data item; None, value 0, is the default of the type.
 */
namespace Zalvotia.Ics.Stretch.Records
{
    public enum EnumDataItemStatus
    {
        None = 0,
        Qualified = 1,
        Unqualified = 2
    }
}
