/*
 * Describes the JSON shape of a subscriber lookup. ConvertKitSubscriberResult wraps a "subscriber"
 * object, and that object's "fields" object carries the trial end, subscription expiration, tier
 * and license code. Newtonsoft attributes map the snake_case JSON names onto these members.
 */
using Newtonsoft.Json;
using System;

namespace nortaLix.Utils
{
    public class ConvertKitFields
    {
        /// <summary>
        /// Nullable, so a null or missing field deserializes as null instead of failing.
        /// </summary>
        [JsonProperty(PropertyName = "amtrialenddate")]
        public DateTime? AmTrialEndDate { get; set; }

        [JsonProperty(PropertyName = "automacro_subscriptionexpiration")]
        public DateTime? AmSubscriptionExpiration { get; set; }

        [JsonProperty(PropertyName = "automacro_tier")]
        public string Am_Tier { get; set; }

        [JsonProperty(PropertyName = "licensecode")]
        public string LicenseCode { get; set; }
    }

    public class ConvertKitSubscriber
    {
        [JsonProperty(PropertyName = "id")]
        public string Id;

        [JsonProperty(PropertyName = "first_name")]
        public string FirstName;

        [JsonProperty(PropertyName = "email_address")]
        public string EmailAddress;

        [JsonProperty(PropertyName = "state")]
        public string State;

        /// <summary>
        /// Not nullable: a missing "created_at" leaves default(DateTime), and a JSON null fails
        /// deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "created_at")]
        public DateTime CreatedAt;

        [JsonProperty(PropertyName = "fields")]
        public ConvertKitFields Fields { get; set; }
    }

    public class ConvertKitSubscriberResult
    {
        [JsonProperty(PropertyName = "subscriber")]
        public ConvertKitSubscriber Subscriber;
    }
}
