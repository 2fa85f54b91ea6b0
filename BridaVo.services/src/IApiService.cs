/*
 * API service interface, which declares no members at all.
 */
namespace BridaVo.services
{
    public interface IApiService
    {
    }
}
