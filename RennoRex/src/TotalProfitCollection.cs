using System.Collections.Generic;

namespace RennoRex
{
    /// <summary>
    /// The points of one winnings curve; Sort puts them in date order before the running totals
    /// are drawn.
    /// </summary>
    public class TotalProfitCollection : List<TotalProfit>
    {
        public new void Sort()
        {
            base.Sort(delegate(TotalProfit a, TotalProfit b) { return a.Date.CompareTo(b.Date); });
        }
    }
}
