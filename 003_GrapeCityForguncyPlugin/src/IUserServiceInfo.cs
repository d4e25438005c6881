/*
 * Exposes the names of all roles as a `List<string>`.
 */
using System.Collections.Generic;

namespace GrapeCity.Forguncy.Plugin
{
    public interface IUserServiceInfo
    {
        List<string> AllRoles
        {
            get;
        }
    }
}
