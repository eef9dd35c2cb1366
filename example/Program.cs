using System;
using KKMCommon.Messages;

namespace Example
{
    /// <summary>
    /// Builds a print job for agent 42 from two items and shows what the message library derives from it.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            var print = new KkmPrint
            {
                KkmId = "42",
                Items = new[]
                {
                    new OrderItem { Name = "Coffee", Count = 2, Price = 150 },
                    new OrderItem { Name = "Cheese", Count = 0.335m, Price = 990 }
                }
            };
            Console.WriteLine($"TotalAmount {print.TotalAmount}, HasCash {print.HasCash}, RouteKey {print.RouteKey}");
        }
    }
}
