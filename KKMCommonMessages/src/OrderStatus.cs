namespace KKMCommon.Messages
{
    /// <summary>
    /// Статус заказа
    /// </summary>
    public enum OrderStatus
    {
        /// <summary>
        /// Заказа не существует
        /// </summary>
        NotExists = 0,
        /// <summary>
        /// Заказ с сайта
        /// </summary>
        FromSite = 1,
        /// <summary>
        /// Принятый
        /// 2 - Принятый
        /// id = 3 name=Принятый.Завершен id=4
        /// </summary>
        Accepted = 2,
        /// <summary>
        /// id = 3 name=Принятый.Завершен id=4
        /// </summary>
        Complete = 4,
        /// <summary>
        /// id = 5 name=Отвергнут
        /// </summary>
        Rejected = 6,
        /// <summary>
        /// id = 6 name=Выдан
        /// </summary>
        Collected = 7,
        /// <summary>
        /// Отложен (обработка инфо)
        /// id = 8 name=Повар. Отменен
        /// </summary>
        DefferedForInfo = 9,
        /// <summary>
        /// id = 11 name=Запрошен счет id=11
        /// </summary>
        Deffered = 12,
        /// <summary>
        /// id = 13 name=запросил счет
        /// </summary>
        Delivering = 15
    }
}
