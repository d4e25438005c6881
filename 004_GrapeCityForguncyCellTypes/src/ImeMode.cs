/*
 * Four input-method modes; Auto is zero, the enum's default value.
 */
namespace GrapeCity.Forguncy.CellTypes
{
    public enum ImeMode
    {
        Auto,
        Active,
        Inactive,
        Disabled
    }
}
