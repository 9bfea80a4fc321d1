/*
 * Maps a JSON object's "id" member to Id; any other members are ignored.
 */
using Newtonsoft.Json;

namespace nortaLix.Utils
{
    public class Subscriber
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
    }
}
