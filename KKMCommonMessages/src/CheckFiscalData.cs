/*
 * Plain data holder for a receipt's fiscal details, with no logic of its own; KkmPrint carries one
 * through its FD property.
 */
using System;

namespace KKMCommon.Messages
{
    public class CheckFiscalData
    {
        public string RnKkm { get; set; }

        public string FN { get; set; }

        public int FD { get; set; }

        public string FP { get; set; }
        public string ZN { get; set; }
        public int CheckNo { get; set; }
        public int SessionNo { get; set; }
        public decimal Amount { get; set; }

        public DateTime DateTime { get; set; }

    }
}
