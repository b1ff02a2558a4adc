/*
 * Persists and reads catalog records through NHibernate, converting between the model's
 * CatalogData, CatalogRoww and CatalogView objects and the mapped CatalogEntity. Every write opens
 * its own session and transaction, flushes, commits, and on any exception rolls back and rethrows,
 * so each call is one unit of work. Reads keep a session open only while converting, and the list
 * read folds a flat result into a two-level parent/child tree. UpdateLastTopic keeps a catalog's
 * last-topic summary and topic count current after a topic is appended.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using Com.Altatro.Model;
using Com.Altatro.Model.Msg;
using Com.Altatro.DBTask.Definition;
using Com.Altatro.DBTask.SQLServer2005.Converter;
using Com.Altatro.DBTask.SQLServer2005.Entity;

namespace Com.Altatro.DBTask.SQLServer2005
{
    public class CatalogDBTaskImpl : DummyDBTaskImpl , ICatalogDBTask
    {
        #region 增 / 删 / 改 / 查

        /// <summary>
        /// 增加专题目录
        /// </summary>
        /// <param name="newCatalog">新专题目录</param>
        public void Append(CatalogData newCatalog)
        {
            // A null catalog is ignored silently rather than rejected, so the caller gets no ID
            // back.
            if (newCatalog == null)
                return;

            using (ISession hibernateSession = NHibernateHelper.OpenSession())
            using (ITransaction transaction = hibernateSession.BeginTransaction())
            {
                try
                {
                    transaction.Begin();

                    CatalogEntity newEntity = new CatalogEntity(newCatalog);

                    hibernateSession.Save(newEntity);
                    // Flush sends the pending insert inside the open transaction, so a database
                    // error surfaces here and reaches the rollback below.
                    hibernateSession.Flush();

                    // The generated key is copied back onto the caller's CatalogData, which is how
                    // callers learn the new catalog's ID.
                    newCatalog.ID = Convert.ToInt32(hibernateSession.GetIdentifier(newEntity));

                    transaction.Commit();
                }
                catch (Exception exc)
                {
                    transaction.Rollback();
                    throw exc;
                }
            }
        }

        /// <summary>
        /// 删除专题目录
        /// </summary>
        /// <param name="ID">专题目录编号</param>
        public void Delete(int ID)
        {
            // Zero and negative IDs are treated as no catalog and ignored without touching the
            // database.
            if (ID <= 0)
                return;

            using (ISession hibernateSession = NHibernateHelper.OpenSession())
            using (ITransaction transaction = hibernateSession.BeginTransaction())
            {
                try
                {
                    transaction.Begin();
                    // A stub entity carrying only the ID is enough for NHibernate to issue the
                    // delete; no row is loaded first.
                    hibernateSession.Delete(new CatalogEntity(ID));
                    hibernateSession.Flush();
                    transaction.Commit();
                }
                catch (Exception exc)
                {
                    transaction.Rollback();
                    throw exc;
                }
            }
        }

        /// <summary>
        /// 更新专题目录
        /// </summary>
        /// <param name="newCatalog">新专题目录</param>
        public void Update(CatalogData newCatalog)
        {
            if (newCatalog == null)
                return;

            using (ISession hibernateSession = NHibernateHelper.OpenSession())
            using (ITransaction transaction = hibernateSession.BeginTransaction())
            {
                try
                {
                    transaction.Begin();

                    CatalogEntity newEntity = new CatalogEntity(newCatalog);

                    // Update attaches the detached entity built from newCatalog, so the stored row
                    // takes its values from that object rather than from a loaded copy.
                    hibernateSession.Update(newEntity);
                    hibernateSession.Flush();

                    transaction.Commit();
                }
                catch (Exception exc)
                {
                    transaction.Rollback();
                    throw exc;
                }
            }
        }
        /// <summary>
        /// Returns a two-level tree: a row whose ParentID matches an earlier top-level row is
        /// nested under it, and every other row is top-level. Example with rows in order A(ID 1,
        /// Parent 0), B(ID 2, Parent 1), C(ID 3, Parent 2): A is top-level, B goes under A, and C
        /// is top-level because B was never put in the dictionary. A child listed before its parent
        /// also ends up top-level.
        /// </summary>
        public IList<CatalogRoww> GetCatalogList(CatalogWhereCondition wc, out int totalRecords)
        {
            totalRecords = 0;
            // The as-cast yields null when the fetcher's result is not an IList<CatalogEntity>,
            // and the method then returns null instead of an empty list.
            IList<CatalogEntity> entityList = SQLServer2005.ListFetcher.MyListFetcher.Fetch(wc, out totalRecords) as IList<CatalogEntity>;
            if (entityList == null)
                return null;

            IList<CatalogRoww> rowwList = new List<CatalogRoww>();
            Dictionary<int, CatalogRoww> catalogDict = new Dictionary<int, CatalogRoww>();

            CatalogRowwConverter converter = new CatalogRowwConverter();
            foreach (CatalogEntity entity in entityList)
            {
                CatalogRoww roww = converter.Convert(entity);
                if (roww.ParentID > 0 && catalogDict.ContainsKey(roww.ParentID))
                {
                    catalogDict[roww.ParentID].SubCatalogList.Add(roww);
                }
                else
                {
                    rowwList.Add(roww);
                    // Only top-level rows are indexed by ID; a second top-level row with the same
                    // ID makes Dictionary.Add throw.
                    catalogDict.Add(roww.ID, roww);
                }
            }

            return rowwList;
        }

        public CatalogView ViewCatalog(int ID)
        {
            if (ID <= 0)
                return null;

            CatalogView returnValue = null;
            using (ISession hibernateSession = NHibernateHelper.OpenSession())
            {
                CatalogViewConverter converter = new CatalogViewConverter();
                // Get returns null when no row has this ID, and that null is passed to the
                // converter; conversion runs before the session is disposed.
                CatalogEntity catalogEntity = hibernateSession.Get<CatalogEntity>(ID);
                returnValue = converter.Convert(catalogEntity);
            }

            return returnValue;
        }

        public void UpdateLastTopic(TopicView lastTopic)
        {
            if (lastTopic == null)
                return;

            using (ISession hibernateSession = NHibernateHelper.OpenSession())
            using (ITransaction transaction = hibernateSession.BeginTransaction())
            {
                try
                {
                    transaction.Begin();

                    // The catalog is found through the topic's ParentCatalogID; if none exists
                    // nothing changes but the transaction still commits.
                    CatalogEntity catalogEntity = hibernateSession.Get<CatalogEntity>(lastTopic.ParentCatalogID);
                    if (catalogEntity != null)
                    {
                        // PostTalker is dereferenced below, so a topic without one throws and the
                        // whole update rolls back.
                        catalogEntity._LastTopicID = lastTopic.ID;
                        catalogEntity._LastTopicIconHeart = lastTopic.IconHeart;
                        catalogEntity._LastTopicTitle = lastTopic.Title;
                        catalogEntity._LastTopicPostTalker = lastTopic.PostTalker.TalkerName;
                        catalogEntity._LastTopicPostTime = lastTopic.PostTime;
                        // Each call adds exactly one, so invoking this twice for the same topic
                        // counts it twice.
                        catalogEntity._TopicCount += 1;// 很重要
                    }

                    // No explicit update call is needed: the entity was loaded in this session, so
                    // Flush writes the fields changed above.
                    hibernateSession.Flush();
                    transaction.Commit();
                }
                catch (Exception exc)
                {
                    transaction.Rollback();
                    throw exc;
                }
            }
        }
        #endregion
    }
}
