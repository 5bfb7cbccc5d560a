/// <summary>
/// Holds the module name constant for shared use.
/// </summary>
struct Defines
{
    public const string ModuleName = "DMMS";
}
