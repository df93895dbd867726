/*
 * Fills a bindable list with a Site object for each row the data layer's Get returns. It adds
 * lookup by site ID and a sort on the Name property.
 */
using System.ComponentModel;
using System.Data;

namespace Tracker.BLL
{
    public class SiteCollection : ExtendedBindingList<Site>
    {
        public static SiteCollection Create()
        {
            SiteCollection siteCollection = new SiteCollection();
            siteCollection.Populate();
            return siteCollection;
        }

        /// <summary>
        /// The first match wins; the result is null when no site has the ID.
        /// </summary>
        public Site Find(int siteID)
        {
            Site site = null;
            foreach (Site s in this)
            {
                if (s.SiteID == siteID)
                {
                    site = s;
                    break;
                }
            }
            return site;
        }

        public void Sort()
        {
            // The property descriptors come from the first item, so an empty list is left as it
            // is.
            if (this.Count > 0)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this[0]);
                // With ignoreCase true, a property named Name in any casing matches. The sort runs
                // in descending order.
                PropertyDescriptor prop = properties.Find("Name", true);
                base.ApplySort(prop, ListSortDirection.Descending);
            }
        }

        private void Populate()
        {
            Tracker.DAL.Site dataAccessLayerObject = new Tracker.DAL.Site();
            DataTable siteTable = dataAccessLayerObject.Get();
            if (siteTable.Rows.Count > 0)
            {
                foreach (DataRow siteRow in siteTable.Rows)
                {
                    Site siteObject = Site.Create(siteRow);
                    this.Add(siteObject);
                }
            }
        }
    }
}
