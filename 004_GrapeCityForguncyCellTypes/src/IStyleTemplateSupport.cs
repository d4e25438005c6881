/*
 * Gives implementers a readable and writable string TemplateKey.
 */
namespace GrapeCity.Forguncy.CellTypes
{
    public interface IStyleTemplateSupport
    {
        string TemplateKey { get; set; }
    }
}
