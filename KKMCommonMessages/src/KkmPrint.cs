using System;
using System.Linq;

using RaltazaMessages;

namespace KKMCommon.Messages
{
    /// <summary>
    /// Print job for a register agent; with Lines filled it is a plain text slip rather than a
    /// fiscal receipt.
    /// </summary>
    public class KkmPrint : IHaveRouteKey
    {
        string _AgentId;
        /// <summary>
        /// Null means no explicit total was set, so TotalAmount falls back to the item sum.
        /// </summary>
        decimal? _TotalAmount;

        //Сумма по безналичным операциям
        public decimal CashlessAmount { get; set; }

        /// <summary>
        /// Сумма по бонусным картам ЗАЛ.СУ
        /// </summary>
        public decimal DiscountAmount { get; set; }

        //Безналичный платёж
        public bool IsCashless { get => CashlessAmount > 0; }

        /// <summary>
        /// Печатать наличную часть чека в КСС
        /// </summary>
        public bool HasCash { get => (TotalAmount - DiscountAmount - CashlessAmount) > 1; }

        /// <summary>
        /// Если указано имя курьера, то печатаем отчет по сумке
        /// </summary>
        public String CourierName { get; set; }

        /// <summary>
        /// Позиции чека
        /// </summary>
        public OrderItem[] Items { get; set; }

        /// <summary>
        /// Печатать в ККМ или нет
        /// </summary>
        public bool IsFiscal { get; set; }

        /// <summary>
        /// Либо ККМИД либо он же
        /// </summary>
        public string AgetntId { get => _AgentId; set => _AgentId = value; }

        /// <summary>
        /// Признак чека возврата. Значения по умолчанию - false
        /// </summary>
        public bool IsReturn { get; set; }

        /// <summary>
        /// ИНН для чека прихода
        /// </summary>
        public String Inn { get; set; }

        /// <summary>
        /// Если заполнено, то из этой строки берется номер принтера для печати
        /// Если ничего указано не было то берется только номер из ассинхронного ответа.
        /// </summary>
        public String PrinterNo { get; set; }

        /// <summary>
        /// Если не заполнено то брать с эвотор сервера
        /// </summary>
        public long? CheckNo { get; set; }

        /// <summary>
        /// The route key is the agent id, with an empty string when no agent is set, so a message
        /// with no agent id still yields a non-null key.
        /// </summary>
        public String RouteKey => _AgentId ?? "";

        /// <summary>
        /// Сумма по чеку, когда распечатка бонусных карт
        /// </summary>
        public decimal TotalAmount
        {
            // Items take priority: an explicitly set total is returned only when there are no
            // items, otherwise the sum of the lines wins and the set value is ignored.
            get
            {
                if (_TotalAmount.HasValue && (Items == null || Items.Length == 0))
                    return _TotalAmount.Value;
                // Each line is rounded to two places before summing, e.g. 3 × 1.005 rounds to 3.02
                // (banker's rounding by default), and null items give 0.
                return Items?.Sum(o => Math.Round(o.Count * o.Price, 2)) ?? 0;
            }
            set
            {
                // A stored value is kept even when items exist, but it is read back only while
                // Items is null or empty.
                _TotalAmount = value;
            }
        }

        /// <summary>
        /// Номер заказа в системе
        /// </summary>
        public long OrderId { get; set; }

        public int OrderNo { get; set; }

        public bool IsZalSu { get; set; }

        public String Email { get; set; }

        /// <summary>
        /// Сокращенное наименование организации
        /// </summary>
        public string LegalName { get; set; }
        public string Address { get; set; }

        /// <summary>
        /// Строки сообщения, если установлен этот параметр то чек превращается в обычное сообщение
        /// </summary>
        public KKmPrintStringLine[] Lines { get; set; } = null;

        /// <summary>
        /// Проверить есть ли в сообщении сроки
        /// </summary>
        /// <returns></returns>
        public bool IsTextMessage { get => Lines != null && Lines.Length > 0; }

        /// <summary>
        /// True - предчек
        /// </summary>
        public bool IsPrecheck { get; set; }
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

        /// <summary>
        /// Для использования в КСС моего приложения для Эвотор
        /// </summary>
        public CheckFiscalData FD { get; set; }

        /// <summary>
        /// Если имя принтера фискального эвотора указано то будем печатать на этом принтере.
        /// </summary>
        public string WinPrinterName { get; set; }

        public string CashlessPaymentCheck { get; set; }

        /// <summary>
        /// Тестовая квитанция
        /// </summary>
        public string TestPrint { get; set; }

        /// <summary>
        /// Номер холодильника
        /// </summary>
        public int? FridgeId { get; set; }

        /// <summary>
        /// KkmId is an alias of AgetntId, so setting either one changes the route key.
        /// </summary>
        public String KkmId { get => AgetntId; set => AgetntId = value; }
        /// <summary>
        /// Code is an alias of OrderNo and shares its storage.
        /// </summary>
        public int Code { get => OrderNo; set => OrderNo = value; }
    }

    /// <summary>
    /// Строка чека из произвольных строк
    /// </summary>
    public class KKmPrintStringLine
    {
        /// <summary>
        /// Содержимое строки
        /// </summary>
        public String Text { get; set; }

        /// <summary>
        /// Позиционирование строки
        /// </summary>
        public KKmPrintStringAlign Align { get; set; } = KKmPrintStringAlign.Left;

        /// <summary>
        /// Устанавливает жирную строку
        /// </summary>
        public bool Bold { get; set; }

 
    }
    /// <summary>
    /// Выравнивание строки в чеке
    /// </summary>
    public enum KKmPrintStringAlign
    {
        Left = 0,
        Center = 1,
        Right = 2
    }
}
