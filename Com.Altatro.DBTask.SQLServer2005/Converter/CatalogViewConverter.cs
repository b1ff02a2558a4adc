/*
 * Copies a CatalogEntity into a new CatalogView that carries only the ID, name, order and creation
 * time, leaving out the parent, description, counts and last-topic data; a null entity yields
 * null.
 */
using System;
using Com.Altatro.Model.Msg;
using Com.Altatro.DBTask.SQLServer2005.Entity;

namespace Com.Altatro.DBTask.SQLServer2005.Converter
{
    class CatalogViewConverter : IConverter<CatalogEntity, CatalogView>
    {
        public CatalogView Convert(CatalogEntity objSrc)
        {
            if (objSrc == null) return null;

            CatalogView objTrg = new CatalogView();
            objTrg.ID = objSrc.ID;
            objTrg.Name = objSrc.CatalogName;
            objTrg.OrderID = objSrc.OrderID;
            objTrg.CreateTime = objSrc.CreateTime;

            return objTrg;
        }
    }
}
