namespace KKMAgent.Models
{
    /// <summary>
    /// Appending new members at the end keeps the numeric values of the existing ones unchanged,
    /// which matters wherever the values are stored or sent as numbers.
    /// </summary>
    public enum EnPlaySoundType
    {
        Hall,           //Комната у нас на столе
        Delivery,       //Уcадили на доставку
        DeliverySelf,   //Уcадили на самовывоз
        Call,           //Просто звоночек
        CallCoffee,     //Кофе готово (на самом деле кофе еще готовится, но)
        CallScales,     //Пора взвешивать мясо
        Bird,           //Гудок
        IceCream,       //Позвонили на фритюр
        BarcodeError,   //Ошибка Сканера Штрих кодов
        PaymentError,   //Ошибка Системы оплаты
        Kuku,           //Ошибка 1с
        Inventory,      //Валить на склад
        Bowl,           //Чайник закипел
        NewTask,        //Новая Задача
        CoffeeDone,     // Кофе готов
        AntiTheft,      //Антикражка
        MarkingCode,    //МОшибка с маркировкой
        CarArrived,     //Машина подъехала/ На связи
        NotPayed,          //Постинг не оплачен
        Birthday1,      //Партизаны
        Birthday2,
        Birthday3,      //Сахарный Газон
        Birthday4       //Хиты 20 века
    }
}
