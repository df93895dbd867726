/*
 * Holds every currency type from the data layer in a bindable list and can pick one out of free
 * text or find one by ID. Create fills the list once through Populate. ParseStringForCurrency and
 * Find then search only what was loaded.
 */
using System;
using System.Data;

namespace Tracker.BLL
{
    /// <summary>
    /// Summary description for CurrencyTypeCollection.
    /// </summary>
    public class CurrencyTypeCollection : System.ComponentModel.BindingList<CurrencyType>
    {
        #region Construction
        public CurrencyTypeCollection() : base() { }
        #endregion


        #region Shared Methods
        //public
        public static CurrencyTypeCollection Create()
        {
            CurrencyTypeCollection currencyTypes = new CurrencyTypeCollection();
            currencyTypes.Populate();

            return currencyTypes;
        }

        /// <summary>
        /// Parses a string for the first occurance of a currency acronym, or failing that a currency symbol
        /// </summary>
        /// <param name="parseString">The string to be parsed</param>
        public CurrencyType ParseStringForCurrency(string parseString)
        {
            CurrencyType currencyType = null;
            // 9999 is the "no match yet" start value, so an occurrence at index 9999 or later is
            // never picked.
            int firstIndexOf = 9999;
            int indexOf;
            
            foreach (CurrencyType item in this)
            {
                // IndexOf(string) compares culture-sensitively. The strict less-than below makes
                // the earliest position in the text win, and on a tie the item earlier in the list
                // is kept. For example, in "EUR 10 or USD 12", EUR at 0 beats USD at 10 whatever
                // their list order.
                indexOf = parseString.IndexOf(item.Acronym);
                if ((indexOf != -1) && (indexOf < firstIndexOf))
                {
                    firstIndexOf = indexOf;
                    currencyType = item;
                }
            }
            
            // Symbols are searched only when no acronym occurs anywhere, so an acronym late in the
            // text still beats a symbol early in it. The start value is reset so the symbol pass
            // begins fresh.
            if (currencyType == null)
            {
                firstIndexOf = 9999;
                
                foreach (CurrencyType item in this)
                {
                    indexOf = parseString.IndexOf(item.Symbol);
                    if ((indexOf != -1) && (indexOf < firstIndexOf))
                    {
                        firstIndexOf = indexOf;
                        currencyType = item;
                    }
                }
            }

            return currencyType;
        }
        #endregion


        #region Instance Methods
        //public
        public CurrencyType Find(int currencyTypeID)
        {
            // Returns the first item in list order with this ID, or null.
            CurrencyType currencyType = null;
            foreach (CurrencyType item in this)
            {
                if (item.CurrencyTypeID == currencyTypeID)
                {
                    currencyType = item;
                    break;
                }
            }
            return currencyType;
        }

        //private
        private void Populate()
        {
            Tracker.DAL.CurrencyType currencyType = new Tracker.DAL.CurrencyType();
            DataTable results = currencyType.Get();

            if (results.Rows.Count > 0)
            {
                CurrencyType item;
                foreach (DataRow row in results.Rows)
                {
                    // Rows are added in table order, with no per-ID database lookup.
                    item = CurrencyType.Create(row);
                    this.Add(item);
                }
            }
        }
        #endregion        
    }
}
