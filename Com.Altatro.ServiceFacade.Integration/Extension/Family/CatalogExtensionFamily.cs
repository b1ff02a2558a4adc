/*
 * Combines several catalog extensions into one, so a caller invokes a single ICatalogExtension and
 * every hook is passed on to each member. Each method walks InnerExtensionList, inherited from
 * ExtensionFamilyBase, in that list's order and hands the same arguments to every member
 * unchanged. A member therefore sees any changes earlier members made to shared objects such as
 * the catalog data or the view list. An exception thrown by one member ends the loop, and the
 * members after it are not called.
 */
using System.Collections.Generic;
using Com.Altatro.Extension.Definition;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.ServiceFacade.Integration.Extension.Family
{
    /// <summary>
    /// Because the family is itself an ICatalogExtension, it can stand wherever a single extension
    /// is expected.
    /// </summary>
    class CatalogExtensionFamily:   ExtensionFamilyBase<ICatalogExtension>, ICatalogExtension
    {
        public void BeforeAppend(CatalogData newCatalog)
        {
            foreach (ICatalogExtension currExt in InnerExtensionList)
            {
                currExt.BeforeAppend(newCatalog);
            }
        }

        public void BehindAppend(CatalogData newCatalog)
        {
            foreach (ICatalogExtension currExt in InnerExtensionList)
            {
                currExt.BehindAppend(newCatalog);
            }
        }

        /// <summary>
        /// Before hooks get only the ID; the deleted catalog's view reaches extensions only through
        /// BehindDelete.
        /// </summary>
        public void BeforeDelete(int ID)
        {
            foreach (ICatalogExtension currExt in InnerExtensionList)
            {
                currExt.BeforeDelete(ID);
            }
        }

        public void BehindDelete(int ID, CatalogView delCatalog)
        {
            foreach (ICatalogExtension currExt in InnerExtensionList)
            {
                currExt.BehindDelete(ID, delCatalog);
            }
        }

        public void BeforeUpdate(CatalogData newCatalog)
        {
            foreach (ICatalogExtension currExt in InnerExtensionList)
            {
                currExt.BeforeUpdate(newCatalog);
            }
        }

        public void BehindUpdate(CatalogData newCatalog)
        {
            foreach (ICatalogExtension currExt in InnerExtensionList)
            {
                currExt.BehindUpdate(newCatalog);
            }
        }

        public void BeforeGetCatalogList(CatalogWhereCondition wc)
        {
            foreach (ICatalogExtension currExt in InnerExtensionList)
            {
                currExt.BeforeGetCatalogList(wc);
            }
        }

        /// <summary>
        /// Every member gets the same viewList object, so rows one extension adds or removes are
        /// visible to the next.
        /// </summary>
        public void BehindGetCatalogList(CatalogWhereCondition wc, IList<CatalogRoww> viewList)
        {
            foreach (ICatalogExtension currExt in InnerExtensionList)
            {
                currExt.BehindGetCatalogList(wc, viewList);
            }
        }

        public void BeforeViewCatalog(int ID)
        {
            foreach (ICatalogExtension currExt in InnerExtensionList)
            {
                currExt.BeforeViewCatalog(ID);
            }
        }

        public void BehindViewCatalog(int ID, CatalogView catalog)
        {
            foreach (ICatalogExtension currExt in InnerExtensionList)
            {
                currExt.BehindViewCatalog(ID, catalog);
            }
        }
    }
}
