using System;

namespace KKMCommon.Messages
{
    /// <summary>
    /// Notice that an order moved from OldStatus to NewStatus, with the amounts needed to print a
    /// receipt.
    /// </summary>
    public class OrderStatusChange
    {
        //Идентификатор изменения
        public int ChangeId { get; set; }

        //Номер в БД
        public long OrderId { get; set; }

        //Номер заказа
        public int Code { get; set; }

        public long DepartmentId { get; set; }
        /// <summary>
        /// Состав заказа - передавать не нужно
        /// </summary>
        public OrderItem[] Items { get; set; }

        /// <summary>
        /// Stored as sent; unlike KkmPrint, it is not recomputed from Items.
        /// </summary>
        public decimal TotalAmount { get; set; }

        /// <summary>
        /// Derived rather than stored: TotalAmount 500 with CashlessAmount 200 gives 300, and it
        /// can go negative if the cashless part exceeds the total.
        /// </summary>
        public decimal CashAmount { get => TotalAmount - CashlessAmount; }

        /// <summary>
        /// Сумма по безналичным операциям
        /// </summary>
        public decimal CashlessAmount { get; set; }

        /// <summary>
        /// Сумма по бонусным картам ЗАЛ.СУ
        /// </summary>
        public decimal DiscountAmount { get; set; }

        /// <summary>
        /// Сумма по бонусным картам ЗАЛ.СУ
        /// </summary>
        public decimal BonusAmount { get; set; }

        /// <summary>
        /// Безналичный платёж
        /// </summary>
        public bool IsCashless { get => CashlessAmount > 0; }

        /// <summary>
        /// Если указано имя курьера, то печатаем отчет по сумке
        /// </summary>
        public String CourierName { get; set; }

        /// <summary>
        /// Both statuses travel together so the receiver can react to the transition rather than to
        /// the state alone.
        /// </summary>
        public OrderStatus OldStatus { get; set; }

        public OrderStatus NewStatus { get; set; }

        /// <summary>
        /// Зпретить сложение с первым чеком доставки
        /// </summary>
        public bool ForceFiscal { get; set; } = false;

        /// <summary>
        /// Чек без прихода
        /// </summary>
        public bool IsPrecheck { get; set; }

        /// <summary>
        /// Формат эвотор для зала, берем на агенте +
        /// </summary>
        public bool IsZal { get; set; }

        public String Email { get; set; }

        /// <summary>
        /// Программа лояльности
        /// </summary>
        public string BonusProgram { get; set; }
        
        /// <summary>
        /// Количество бонусов
        /// </summary>
        public int BonusPoints { get; set; }

        /// <summary>
        /// Будет выведено рядом с QR кодом эвотор.
        /// </summary>
        public String BonusMessage { get; set; }

        public string CashlessPaymentCheck { get; set; }

        /// <summary>
        /// Номер холодильника в который поменять статус
        /// </summary>
        public int? FridgeId { get; set; }

    }
}
