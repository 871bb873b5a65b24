/*
 * Permission names for the Stretch module; the record permission reads "Stretch.StretchRecord".
 */
namespace Zalvotia.Ics.Stretch.Permissions
{
    public static class StretchPermissions
    {
        public const string GroupName = "Stretch";

        public const string StretchRecord = GroupName + ".StretchRecord";
    }
}
