/*
 * Reads and writes message-book entries through NHibernate and raises events after successful
 * writes. Append and Delete each open their own session and transaction, commit, and call OnAppend
 * or OnDelete only after the using blocks have closed, so subscribers see only committed changes.
 * Lists are read through MyListFetcher and single entries through session.Get, and every entity is
 * turned into an LWordView by LWordViewConverter. The two event delegates are the only state the
 * object keeps.
 */
using System;
using System.Collections.Generic;
using System.Text; 
using NHibernate;

using Com.Altatro.Model;
using Com.Altatro.Model.Msg;
using Com.Altatro.DBTask.Definition;
using Com.Altatro.DBTask.SQLServer2005.Entity;
using Com.Altatro.DBTask.SQLServer2005.Events;
using Com.Altatro.DBTask.SQLServer2005.Converter;
using Com.Altatro.DBTask.SQLServer2005.ListFetcher;

namespace Com.Altatro.DBTask.SQLServer2005
{    
    /// <summary>
    /// 留言本数据访问实现类「基于SQL Server 2005 实现」
    /// </summary>
    public class LWordDBTaskImpl : DummyDBTaskImpl, ILWordDBTask
    {
        /// <summary>
        /// Backing delegates for the public AppendEvent and DeleteEvent; each stays null while
        /// nobody subscribes.
        /// </summary>
        private event LWordEventHandler m_appendEvent = null;
        private event LWordEventHandler m_deleteEvent = null;

        #region 公共方法

        public void Append(LWordData newLWord)
        {
            if (newLWord == null) return;

            using (ISession session = NHibernateHelper.OpenSession())
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    LWordEntity entity = new LWordEntity(newLWord);

                    session.Save(entity);
                    session.Flush();

                    // The new key is written back onto newLWord, from which the event below is
                    // built.
                    newLWord.ID = Convert.ToInt32(session.GetIdentifier(entity));
                    tx.Commit();
                }
                catch (Exception ex)
                {
                    // Any failure rolls the transaction back and rethrows, so no append event is
                    // raised.
                    tx.Rollback();
                    throw ex;
                }
            }

            // This runs only after commit and disposal; an exception thrown by a handler reaches
            // the caller even though the entry is already stored.
            OnAppend(new LWordEventArgs(new LWordView(newLWord)));
        }

        public void Delete(int ID)
        {
            // Non-positive IDs are ignored without touching the database.
            if (ID <= 0) return;

            // The entry is read first, in a separate session, so an unknown ID returns silently
            // and the delete event can carry the removed entry's data.
            LWordView view = this.ViewLWord(ID);
            if (view == null) return;

            using (ISession session = NHibernateHelper.OpenSession())
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    tx.Begin();

                    // Only the key is set on the entity passed to Delete; NHibernate removes the
                    // row by its identifier.
                    session.Delete(new LWordEntity(ID));
                    session.Flush();

                    tx.Commit();
                }
                catch (Exception ex)
                {
                    tx.Rollback();
                    throw ex;
                }
            }
            
            // Handlers receive the view that was read before the deletion.
            OnDelete(new LWordEventArgs(view));
        }

        //--------------------------------------------------------------------------------            
        /// <summary>
        /// 返回一个留言 列表
        /// </summary>
        /// <param name="wc"></param>
        /// <param name="totalRecords"></param>
        /// <returns></returns>
        public IList<LWordView> ViewLWordList(LWordWhereCondition wc, out int totalRecords)
        {
            totalRecords = 0;
            // totalRecords is whatever the fetcher chosen by MyListFetcher reports; if that
            // fetcher's result is not an IList<LWordEntity>, the method returns null rather than
            // an empty list.
            IList<LWordEntity> entityList = MyListFetcher.Fetch(wc, out totalRecords) as IList<LWordEntity>;
            if (entityList == null) return null;

            List<LWordView> viewList = new List<LWordView>();
            IConverter<LWordEntity, LWordView> lwordViewConverter = new LWordViewConverter();
            foreach (LWordEntity entity in entityList)
            {
                // Entries keep the fetcher's order.
                viewList.Add(lwordViewConverter.Convert(entity));
            }
            return viewList;
        }

        /// <summary>
        /// 返回一个留言
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public LWordView ViewLWord(int ID)
        {
            LWordView view = null;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                IConverter<LWordEntity, LWordView> lwordViewConverter = new LWordViewConverter();
                // session.Get returns null when no row has this ID; the converter's output is
                // returned as is.
                LWordEntity entity = session.Get<LWordEntity>(ID);

                view = lwordViewConverter.Convert(entity);
            }
            return view;
        }

        #endregion

        #region 引发追加和删除事件

        public event LWordEventHandler AppendEvent
        {
            add { this.m_appendEvent += value; }
            remove { this.m_appendEvent -= value; }
        }
        public event LWordEventHandler DeleteEvent
        {
            add { this.m_deleteEvent += value; }
            remove { this.m_deleteEvent -= value; }
        }

        protected virtual void OnAppend(LWordEventArgs eventArgs)
        {
            // With no subscribers the delegate is null, so the call is skipped.
            if (this.m_appendEvent == null)
                return;

            this.m_appendEvent(this, eventArgs);
        }
        protected virtual void OnDelete(LWordEventArgs eventArgs)
        {
            if (this.m_deleteEvent == null)
                return;

            this.m_deleteEvent(this, eventArgs);
        }

        #endregion
    }
}
