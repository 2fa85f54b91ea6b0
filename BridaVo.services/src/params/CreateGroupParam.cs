/*
 * Request body for creating a group, holding only the group's name.
 */
namespace BridaVo.services.@params
{
    public class CreateGroupParam
    {
        public string name { get; set; }
    }
}
