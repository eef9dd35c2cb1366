/*
 * Checks the derived values and JSON names of the message types without a broker or a socket.
 */
using System.Linq;
using KKMCommon.Messages;
using Newtonsoft.Json.Linq;
using Xunit;

namespace KKMAgent.Tests
{
    public class MessagesTests
    {
        static OrderItem Item(decimal count, decimal price) => new OrderItem { Count = count, Price = price };

        [Fact]
        public void TotalAmountSumsRoundedLinesAndTakesASetTotalOnlyWithoutItems()
        {
            var print = new KkmPrint { TotalAmount = 500 };
            Assert.Equal(500m, print.TotalAmount);

            // 3 × 1.005 = 3.015 and 1 × 0.004 = 0.004; the expected 3.02 is what these lines give
            // once each is rounded to cents (3.02 + 0.00).
            print.Items = new[] { Item(3, 1.005m), Item(1, 0.004m) };
            Assert.Equal(3.02m, print.TotalAmount);

            // An empty item list counts as no items, so the total set earlier, 500, comes back.
            print.Items = new OrderItem[0];
            Assert.Equal(500m, print.TotalAmount);

            Assert.Equal(0m, new KkmPrint().TotalAmount);
        }

        [Fact]
        public void HasCashOnlyWhenMoreThanOneLeftAfterDiscountAndCashless()
        {
            // 100 − 40 − 58 leaves 2, which is more than one, so there is cash; with 59, the 1
            // left is not enough.
            Assert.True(new KkmPrint { TotalAmount = 100, DiscountAmount = 40, CashlessAmount = 58 }.HasCash);
            Assert.False(new KkmPrint { TotalAmount = 100, DiscountAmount = 40, CashlessAmount = 59 }.HasCash);
        }

        [Fact]
        public void RouteKeyIsTheAgentIdUnderEitherName()
        {
            var print = new KkmPrint();
            // With no KkmId set, the route key is an empty string, not null.
            Assert.Equal("", print.RouteKey);

            print.KkmId = "42";
            Assert.Equal("42", print.RouteKey);
            Assert.Equal("42", print.AgetntId);
        }

        [Fact]
        public void CashAmountIsTotalLessCashless()
        {
            Assert.Equal(300m, new OrderStatusChange { TotalAmount = 500, CashlessAmount = 200 }.CashAmount);
        }

        [Fact]
        public void ProcessPaymentResponseKeepsItsJsonNames()
        {
            var json = JObject.FromObject(new ProcessPaymentResponse { IsSuccess = true, Amount = 5, ErrorMessage = "ok", Check = "c", CardHash = "h" });
            // The names and their order are compared, so IsSuccess must be written as "success"
            // and ErrorMessage as "message".
            Assert.Equal(new[] { "success", "amount", "message", "check", "cardHash" }, json.Properties().Select(p => p.Name));

            // Amount and Check are absent from this JSON, which shows that reading does not need
            // every field.
            var response = JObject.Parse("{\"success\":true,\"message\":\"declined\",\"cardHash\":\"h\"}").ToObject<ProcessPaymentResponse>();
            Assert.True(response.IsSuccess);
            Assert.Equal("declined", response.ErrorMessage);
            Assert.Equal("h", response.CardHash);
        }
    }
}
