/*
 * Carries the result of a social sign-in. The provider is fixed when the object is built, and the
 * access token, the provider's user id and the user profile are set afterwards. It also turns the
 * provider into the lower-case key the server uses.
 */
namespace BridaVo.services
{
    public enum SocialProvider
    {
        Facebook,
        Apple
    }

    public class ExternalLoginInfo
    {
        public ExternalLoginInfo(SocialProvider socialProvider)
        {
            SocialProvider = socialProvider;
        }

        public SocialProvider SocialProvider { get; }
        public string AccessToken { get; set; }
        public string UserId { get; set; }
        public vo.UserVO User { get; set; }

        /// <summary>
        /// The provider as the server names it, e.g. "facebook".
        /// </summary>
        public string GetProviderKey()
        {
            // Lower-cases the enum member's name, so Apple gives "apple". Renaming a member
            // therefore changes the key that is sent.
            return SocialProvider.ToString().ToLowerInvariant();
        }
    }
}
