/*
 * Declares a check that returns error entries for a command from its builder context.
 */
using System.Collections.Generic;
using GrapeCity.Forguncy.Plugin;

namespace GrapeCity.Forguncy.Commands
{
    public interface ICommandChecker
    {
        IEnumerable<ForguncyErrorInfo> CheckCommandErrors(IBuilderCommandContext context);
    }
}
