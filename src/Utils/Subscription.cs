/*
 * Describes the JSON shapes for subscription, user and timestamp replies. ConvertKitResult wraps a
 * "subscription" object whose subscriber holds only an id. Members not mapped here are ignored
 * under Json.NET's default settings.
 */
using Newtonsoft.Json;

namespace nortaLix.Utils
{
    public class Subscription
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        [JsonProperty(PropertyName = "state")]
        public string State { get; set; }
        /// <summary>
        /// Kept as a string, unlike ConvertKitSubscriber.CreatedAt, so no date parsing happens and
        /// any format passes through unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "created_at")]
        public string Create_At { get; set; }
        [JsonProperty(PropertyName = "source")]
        public string Source { get; set; }
        [JsonProperty(PropertyName = "referrer")]
        public string Referrer { get; set; }
        [JsonProperty(PropertyName = "subscribable_id")]
        public string Subscribable_Id { get; set; }
        [JsonProperty(PropertyName = "subscribable_type")]
        public string Subscribable_Type { get; set; }
        [JsonProperty(PropertyName = "subscriber")]
        public Subscriber Subscriber { get; set; }
    }

    public class ConvertKitResult
    {
        [JsonProperty(PropertyName = "subscription")]
        public Subscription Subscription { get; set; }
    }

    public class UserInfo
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        /// <summary>
        /// LastLogin and Timestamp are non-nullable, so a JSON null fails deserialization, while a
        /// missing member leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "lastlogin_ts")]
        public System.DateTime LastLogin { get; set; }

    }

    public class ServerTimeStamp
    {
        [JsonProperty(PropertyName = "timestamp")]
        public System.DateTime Timestamp { get; set; }
    }

}
