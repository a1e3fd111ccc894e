// Stand-in for the payment (billing) SDK: no payment service exists here. A real-money purchase
// (ConsumeType.Rmb) asks Billing.Pay, which answers unpaid, unless a test's own call has set
// Billing.Paid = true. Nothing in the game or the Player ever sets it.
using System;
using System.Collections.Generic;

public static partial class Billing
{
    /// <summary>
    /// The answer the stand-in gives: false (unpaid) unless a test sets it.
    /// </summary>
    public static bool Paid = false;

    /// <summary>
    /// Every order asked for, as "shopId:price", for a test to read.
    /// </summary>
    public static readonly List<string> Orders = new List<string>();

    /// <summary>
    /// Asks for payment of price (yuan) for the shop item shopId; result gets the answer at once.
    /// </summary>
    public static void Pay(uint shopId, float price, Action<bool> result)
    {
        Orders.Add(shopId + ":" + price);
        Console.WriteLine("billing stand-in: order " + shopId + " for " + price + " yuan: " + (Paid ? "paid" : "unpaid"));
        result(Paid);
    }
}
