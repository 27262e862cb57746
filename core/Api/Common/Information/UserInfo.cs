/*
 * Reports the current user's name, domain and whether the process runs interactively. Only the
 * domain lookup is guarded, and it returns "---" when it fails.
 */
using System;

namespace Taldetec.Api.Common.Information;

public static class UserInfo
{
    private const string Invalidoperation = "---";

    public static string GetWindowsUserName()
    {
        return Environment.UserName;
    }

    public static string GetWindowsDomainName()
    {
        try
        {
            return Environment.UserDomainName;
        }
        catch
        {
            return Invalidoperation;
        }
    }

    public static bool GetInteractiveLogin()
    {
        return Environment.UserInteractive;
    }
}
