/*
 * Checks e-mail syntax: a null address fails, and any other address is matched against one regular
 * expression.
 */
using System.Text.RegularExpressions;

namespace BridaVo.services
{
    public static class CrossHelper
    {
        public static bool ValidateEmail(string email)
        {
            return email != null && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
    }
}
