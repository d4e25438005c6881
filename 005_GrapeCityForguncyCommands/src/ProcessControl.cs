/*
 * Tells the runner how to go on after a command; Continue is 0, the default.
 */
namespace GrapeCity.Forguncy.Commands
{
    public enum ProcessControl
    {
        Continue,
        BreakLoopAndContinue,
        Return
    }
}
