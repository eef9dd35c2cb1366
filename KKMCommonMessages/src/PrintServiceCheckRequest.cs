using System;

namespace KKMCommon.Messages
{
    public class ServiceCheckItem
    {
        /// <summary>
        /// Текст строки
        /// </summary>
        public String Title { get; set; }

        /// <summary>
        /// Nullable so a line can be printed without any quantity.
        /// </summary>
        public decimal? Count { get; set; }
    }

    /// <summary>
    /// Free-form service slip sent to a named printer instead of the register.
    /// </summary>
    public class PrintServiceCheckRequest
    {
        /// <summary>
        /// Имя принтера на котором печатать
        /// </summary>
        public String PrinterName { get; set; }

        /// <summary>
        /// Элементы
        /// </summary>
        public ServiceCheckItem[] Items { get; set; }
    }

    /// <summary>
    /// Запрос на печать отчета об удалении
    /// </summary>
    public class ServiceCheckDeleteProducts
    {
        /// <summary>
        /// Номер заказа
        /// </summary>
        public String OrderCode { get; set; }

        /// <summary>
        /// Кто удалял
        /// </summary>
        public String User { get; set; }

        /// <summary>
        /// Время
        /// </summary>
        public String Time { get; set; }

        /// <summary>
        /// Стол, должно быть номер
        /// </summary>
        public String Table { get; set; }

        /// <summary>
        /// Удаляемые элементы 
        /// </summary>
        public OrderItem[] Products { get; set; }

    }

    /// <summary>
    /// Shift closing for a whole department, keyed by its id only.
    /// </summary>
    public class SessionClose
    {
        /// <summary>
        /// Int64, the same width as DepartmentId in OrderStatusChange.
        /// </summary>
        public Int64 DepartmentId { get; set; }
    }
}
