using System;

namespace KKMCommon.Messages
{
    /// <summary>
    /// Собщение для иницаицации печати отчета КСС
    /// </summary>
    public class PrintKkmReportMessage
    {
        /// <summary>
        /// Закрыть сессию
        /// </summary>
        public Boolean CloseSession;
    }
}
