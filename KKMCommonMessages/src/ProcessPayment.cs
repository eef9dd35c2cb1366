/*
 * Data-only request and response shapes for a payment operation, plus a request for payment device
 * statistics. Only the response is mapped to explicit JSON names through Newtonsoft attributes, so
 * its payloads use lowercase keys such as success and cardHash instead of the property names.
 */
using System;

using Newtonsoft.Json;

namespace KKMCommon.Messages
{
    public class ProcessPaymentRequest
    {
        public decimal Amount { get; set; }

        /// <summary>
        /// Нужно ли печатать статистику
        /// </summary>
        public bool PrintStatistic { get; set; }

        /// <summary>
        /// Печатать детали округлений
        /// </summary>
        public bool StatisticDetailed { get; set; }
    }

    public class ProcessPaymentResponse
    {
        [JsonProperty("success")]
        public bool IsSuccess { get; set; }

        [JsonProperty("amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// Error text travels under the JSON key message, not ErrorMessage.
        /// </summary>
        [JsonProperty("message")]
        public String ErrorMessage { get; set; }

        [JsonProperty("check")]
        public String Check { get; set; }

        [JsonProperty("cardHash")]
        public String CardHash { get; set; }
    }

    public class PaymentDeviceStatisticRequest
    {
        /// <summary>
        /// Запросить подробную статистику
        /// </summary>
        public bool Detailed { get; set; }
    }
}
