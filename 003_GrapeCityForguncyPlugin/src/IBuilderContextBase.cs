namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// Base of the design-time contexts that the designer hands to plugin builders.
    /// </summary>
    public interface IBuilderContextBase
    {
    }
}
