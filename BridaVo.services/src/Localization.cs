using I18NPortable;

namespace BridaVo.services
{
    /// <summary>
    /// Loads the translations embedded in this assembly (Locales/en.txt, Locales/de.txt).
    /// </summary>
    public class Localization
    {
        public Localization()
        {
            I18N.Current.SetFallbackLocale("en").Init(typeof(Localization).Assembly);
        }
    }
}
