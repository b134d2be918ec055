/*
 * Supplies the connection string name, the table prefix and schema, and the three length caps (64,
 * 256 and 1024) that every MaxLength attribute in these entities uses.
 */
namespace Zalvotia.Ics.TestRoomGalsario;

public static class TestRoomGalsarioDbProperties
{
    public const string ConnectionStringName = "TestRoomGalsario";

    public static string DbTablePrefix { get; set; } = "Ics";

    public static string DbSchema { get; set; } = null;
    
    public const int MaxLength_Code = 64;
    public const int MaxLength_Name = 256;
    public const int MaxLength_Text = 1024;
}
