/*
 * Constants naming the module's settings group.
 */
namespace Zalvotia.Ics.Structure.Settings;

public static class StructureSettings
{
    public const string GroupName = "Structure";
}
