/*
 * Outcomes of a login attempt: signed in, awaiting e-mail verification, not registered, or failed.
 */
namespace BridaVo.services
{
    public enum LoginResponseStatus
    {
        Logged,
        RequireEmailVerification,
        NotRegistered,
        Error
    }
}
