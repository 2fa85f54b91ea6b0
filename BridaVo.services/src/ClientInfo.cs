/*
 * Holds the app's bundle version and client type as plain strings.
 */
namespace BridaVo.services
{
    public class ClientInfo
    {
        public string BundleVersion { get; set; }
        public string ClientType { get; set; }
    }
}
