/*
 * Event argument types: one carries a print order with its fiscal data, the other a report amount.
 */
using System;
using KKMCommon.Messages;

namespace KKMAgent.Logic
{
    public class PrintArgs : EventArgs
    {
        public KkmPrint Order;
        public CheckFiscalData FD;
    }

    public class ZReportArgs : EventArgs
    {
        public decimal Amount;
    }
}
