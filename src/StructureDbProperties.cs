/*
 * Database naming values and the string length limits that entity MaxLength attributes reference.
 */
namespace Zalvotia.Ics.Structure;

public static class StructureDbProperties
{
    public static string DbTablePrefix { get; set; } = "Ics";
    public const string ConnectionStringName = "Structure";

    public static string DbSchema { get; set; }

    /// <summary>
    /// Codes and device numbers are capped at 64 characters.
    /// </summary>
    public const int MaxLength_Code = 64;
    public const int MaxLength_Name = 256;
    public const int MaxLength_Text = 1024;
}
