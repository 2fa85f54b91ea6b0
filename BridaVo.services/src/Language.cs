/*
 * The app's two languages, matching the en and de translation files.
 */
namespace BridaVo.services
{
    public enum Language
    {
        EN,
        DE
    }
}
