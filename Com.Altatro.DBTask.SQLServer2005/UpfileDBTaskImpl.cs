/*
 * Stores uploaded files both as database rows through NHibernate and as files on disk named by
 * their generated ID. Each Append overload either opens its own session and transaction or, when
 * given a session, works inside the caller's, which lets ReplyDBTaskImpl commit uploads together
 * with a reply. After the insert is flushed and the ID read back, SaveUpfile writes the content
 * under the configured server path. Listing converts the first element of each fetched row to an
 * UpfileView, and Delete removes a row by its ID.
 */
namespace Com.Altatro.DBTask.SQLServer2005
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using Com.Altatro.Model;
    using Com.Altatro.Model.Msg;
    using Com.Altatro.ConfigSettings;
    using Com.Altatro.DBTask.Definition;
    using Com.Altatro.DBTask.SQLServer2005.Entity;
    using Com.Altatro.DBTask.SQLServer2005.Converter;
    using Com.Altatro.DBTask.SQLServer2005.ListFetcher;

    public class UpfileDBTaskImpl : IUpfileDBTask
    {
		#region functions
        #region IUpfileDBTask Members
		public void Append(UpfileData newUpfile)
        {
            if (newUpfile == null) return ;

            #region NHibernate
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            using (NHibernate.ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    trans.Begin();

                    UpfileEntity entity = new UpfileEntity(newUpfile);

                    session.Save(entity);
                    session.Flush();
                    newUpfile.ID = Convert.ToInt32(session.GetIdentifier(entity));
                    // The file is written once the ID is known but before the commit, so if
                    // SaveUpfile throws, the row is rolled back.
                    SaveUpfile(newUpfile);

                    trans.Commit();
                }
                catch (Exception ex) { trans.Rollback(); throw ex; }
            }
            #endregion NHibernate
        }

        /// <summary>
        /// Each item gets its own session and transaction, so earlier items stay committed when a
        /// later one fails.
        /// </summary>
        public void Append(IList<UpfileData> newUpfileList)
        {
            if (newUpfileList == null) return ;

            foreach (UpfileData currUpfile in newUpfileList)
            {
                Append(currUpfile);
            }
        }

        public void Append(UpfileData newUpfile, NHibernate.ISession hibernateSession)
        {
            if (newUpfile == null) return ;

            // With no session given, this falls back to the overload that manages its own
            // transaction.
            if (hibernateSession == null)
            {
                Append(newUpfile);
            }
            else
            {
                // With the caller's session, no transaction is begun or committed here, because
                // the caller owns both.
                UpfileEntity entity = new UpfileEntity(newUpfile);

                hibernateSession.Save(entity);
                hibernateSession.Flush();
                newUpfile.ID = Convert.ToInt32(hibernateSession.GetIdentifier(entity));
                SaveUpfile(newUpfile);
            }
        }

        public void Append(IList<UpfileData> newUpfileList, NHibernate.ISession hibernateSession)
        {
            if (newUpfileList == null) return ;

            if (hibernateSession == null)
            {
                Append(newUpfileList);
            }
            else
            {
                foreach (UpfileData currUpfile in newUpfileList)
                {
                    Append(currUpfile, hibernateSession);
                }
            }
        }

        private void SaveUpfile(UpfileData upfile)
        {
            if (upfile == null) return;

            string upfileServerPath = AltatroConfigManager.Context.UpfileConfig.ServerPath;
            // Leading and trailing slashes and backslashes are trimmed so that exactly one '/'
            // separator is added.
            upfileServerPath = upfileServerPath.Trim(new char[] { '\\', '/' });
            // The ID is zero-padded to eight digits: a ServerPath of "uploads/" with ID 42 gives
            // "uploads/00000042".
            upfileServerPath = upfileServerPath + "/" + upfile.ID.ToString("00000000");
            upfile.SaveAs(upfileServerPath);
        }

        public IList<UpfileView> ViewUpfileList(IWhereCondition wc, out int totalRecords)
        {
            totalRecords = 0;

            // Rows are expected to be object arrays with the UpfileEntity first, and any later
            // elements are ignored.
            IList objList = MyListFetcher.Fetch(wc, out totalRecords) as IList;
            if (objList == null) return null;

            List<UpfileView> viewList = new List<UpfileView>();
            IConverter<UpfileEntity, UpfileView> cvt = new UpfileViewConverter();
            foreach (object obj in objList)
            {
                object[] objs = (object[])obj;
                // An empty row array throws instead of being skipped.
                if (objs.Length <= 0) throw new Exception("不存在 UpfileEntity 类型数据");
                UpfileView currView = cvt.Convert( (UpfileEntity)objs[0] );

                viewList.Add(currView);
            }

            return viewList;
        }

        public void Delete(int ID)
        {
            if (ID <= 0) return ;

            #region NHibernate
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            using (NHibernate.ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    trans.Begin();

                    // Only the ID is set, and the row is deleted by that key.
                    session.Delete(new UpfileEntity(ID));
                    session.Flush();

                    trans.Commit();
                }
                catch (Exception ex) { trans.Rollback(); throw ex; }
            }
            #endregion NHibernate
        }
        #endregion
		#endregion functions
    }
}
