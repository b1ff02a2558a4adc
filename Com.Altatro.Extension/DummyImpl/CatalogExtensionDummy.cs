/*
 * Supplies a do-nothing catalog extension. Every hook is an empty virtual method, so a subclass
 * overrides only the hooks it needs. CurrentActor and Dispose are inherited from
 * ExtensionDummyBase.
 */
using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.Extension.DummyImpl
{
    public class CatalogExtensionDummy : ExtensionDummyBase, Definition.ICatalogExtension
    {
        #region ICatalogExtension Members

        public virtual void BeforeAppend(CatalogData newCatalog)
        {
        }

        public virtual void BehindAppend(CatalogData newCatalog)
        {
        }

        public virtual void BeforeDelete(int ID)
        {
        }

        public virtual void BehindDelete(int ID, CatalogView delCatalog)
        {
        }

        public virtual void BeforeUpdate(CatalogData newCatalog)
        {
        }

        public virtual void BehindUpdate(CatalogData newCatalog)
        {
        }

        public virtual void BeforeGetCatalogList(CatalogWhereCondition wc)
        {
        }

        /// <summary>
        /// The parameter is named rowwList here. Calls made through ICatalogExtension pass it by
        /// position or as catalogList, the interface's name for it.
        /// </summary>
        public virtual void BehindGetCatalogList(CatalogWhereCondition wc, IList<CatalogRoww> rowwList)
        {
        }

        public virtual void BeforeViewCatalog(int ID)
        {
        }

        public virtual void BehindViewCatalog(int ID, CatalogView catalog)
        {
        }
        #endregion
    }
}
