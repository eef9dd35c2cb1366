using System;

namespace KKMCommon.Messages
{
    /// <summary>
    /// Запрос на воспроизведение звука
    /// </summary>
    public class PlaySoundMessage
    {
        /// <summary>
        /// Тип уведомления
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Имя файла (используется вместе с параметром type со значением custom).
        /// </summary>
        public string FileName { get; set; }
    }

    /// <summary>
    /// Names of alert sounds; PlaySoundMessage.Type is a plain string, so these names and the
    /// values accepted by the receiver must be kept matching.
    /// </summary>
    public enum PlaySoundType
    {
        /// <summary>
        /// Values are implicit and numbered in order, so inserting a member shifts the numbers of
        /// all members after it.
        /// </summary>
        Hall,
        Delivery,
        DeliverySelf,
        Call,
        CallCoffee,
        CallScales,
        Bird,
        IceCream,
        BarcodeError,
        PaymentError,
        Kuku,
        Inventory,
        Bowl,
        NewTask,
        CoffeeDone,
        AntiTheft,
        MarkingCode,
        CarArrived,
        NotPayed,
        Birthday1,
        Birthday2,
        Birthday3,
        Birthday4
    }
}
