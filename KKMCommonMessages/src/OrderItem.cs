namespace KKMCommon.Messages
{
    /// <summary>
    /// One receipt or order line; the line total is Count × Price.
    /// </summary>
    public class OrderItem
    {
        public string Name { get; set; }

        public decimal Price { get; set; }

        /// <summary>
        /// Decimal, so fractional quantities such as weights are allowed.
        /// </summary>
        public decimal Count { get; set; }

        /// <summary>
        /// Id кухни, на которой готовиться блюдо
        /// </summary>
        public long KitchenId { get; set; } = 0;
    }
}
