/*
 * Request body holding one e-mail address for a recommendation.
 */
namespace BridaVo.services.@params
{
    public class RecommandationParam
    {
        public string email { get; set; }
    }
}
