/*
 * Persists replies through NHibernate. Append, Delete and Update each open their own session and
 * transaction, and the view methods load each reply with its registered talker and its attached
 * files. Append also saves the attached uploads and their reply-to-upfile link rows inside its own
 * session and transaction, so the reply, upfile and link rows commit or roll back together. Append
 * and Delete raise their events after the commit, while Update raises none. Lists come from
 * MyListFetcher, and each reply's files come from a separate UpfileDBTask query.
 */
namespace Com.Altatro.DBTask.SQLServer2005
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using Com.Altatro.Model.Msg;
    using Com.Altatro.Model.People;
    using Com.Altatro.DBTask.SQLServer2005.Events;
    using Com.Altatro.DBTask.SQLServer2005.ListFetcher;
    using Com.Altatro.DBTask.SQLServer2005.Entity;
    using Com.Altatro.DBTask.SQLServer2005.Converter;
    using Com.Altatro.DBTask.Definition;

    public class ReplyDBTaskImpl : DummyDBTaskImpl, IReplyDBTask
    {
		#region functions
        #region IReplyDBTask Members
        public void Append(ReplyData newReply)
        {
            if (newReply == null) return ;

            #region NHibernate
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            using (NHibernate.ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    trans.Begin();

                    ReplyEntity entity = new ReplyEntity(newReply);

                    session.Save(entity);
                    // Flushing sends the insert now, so the generated identifier can be read back
                    // into newReply.ID before the link rows need it.
                    session.Flush();
                    newReply.ID = Convert.ToInt32(session.GetIdentifier(entity));

                    if (newReply.UpfileList != null)
                    {
                        // Passing this session puts the upfile rows in the same transaction, and
                        // that call fills in each UpfileData's ID, which the link rows below use.
                        MyDBTaskFactory.CreateUpfileDBTask().Append(newReply.UpfileList, session);

                        foreach (UpfileData currUpfile in newReply.UpfileList)
                        {
                            // One ReplyUpfileEntity per file links the new reply ID to the upfile
                            // ID.
                            ReplyUpfileEntity ruEntity = new ReplyUpfileEntity();
                            ruEntity.ReplyID = newReply.ID;
                            ruEntity.UpfileID = currUpfile.ID;

                            MyDBTaskFactory.CreateReplyUpfileDBTask().Append(ruEntity, session);
                        }
                    }

                    trans.Commit();
                }
                catch (Exception ex) { trans.Rollback(); throw ex; }
            }
            #endregion NHibernate

            // The event is reached only after a successful commit, because any failure rethrows
            // first, and its view carries the newly assigned ID.
            OnAppend(new ReplyEventArgs(new ReplyView(newReply)));
        }

        public void Delete(int ID)
        {
            if (ID <= 0) return ;

            // The reply is loaded before the delete so the event can carry its full view; an ID
            // with no matching row returns without deleting or raising.
            ReplyView vReply = this.ViewReply(ID);
            if (vReply == null) return ;

            #region NHibernate
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            using (NHibernate.ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    trans.Begin();

                    // Only the key is set on this entity, and the row is deleted by that ID.
                    ReplyEntity entity = new ReplyEntity(ID);
                    session.Delete(entity);
                    session.Flush();

                    trans.Commit();
                }
                catch (Exception ex) { trans.Rollback(); throw ex; }
            }
            #endregion NHibernate

            OnDelete(new ReplyEventArgs(vReply));
        }

        public void Update(ReplyData newReply)
        {
            if (newReply == null) return ;

            #region NHibernate
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            using (NHibernate.ITransaction trans = session.BeginTransaction())
            {
                try
                {
                    trans.Begin();

                    // The entity is rebuilt wholly from newReply.
                    ReplyEntity entity = new ReplyEntity(newReply);
                    session.Update(entity);
                    session.Flush();

                    trans.Commit();
                }
                catch (Exception ex) { trans.Rollback(); throw ex; }
            }
            #endregion NHibernate
        }

        /// <summary>
        /// Joins the reply to its registered talker through _RegTalkerID, so a reply whose talker
        /// row is missing is not found.
        /// </summary>
        private const string HQL_ViewReply = 
@"
			from ReplyEntity entity0, RegTalkerEntity entity1 
		   where entity0.ID = :ID 
			 and entity0._RegTalkerID = entity1.ID";

        public ReplyView ViewReply(int ID)
        {
            if (ID <= 0) return null;

            ReplyView ret = null;

            #region NHibernate
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                // UniqueResult gives one object array holding the two joined entities, or null
                // when no row matches.
                object obj = session.CreateQuery(HQL_ViewReply)
                    .SetParameter("ID", ID)
                    .UniqueResult();
                // Returning inside the using block still disposes the session.
                if (obj == null) return null;

                ReplyEntity replyEntity = (ReplyEntity)((object[])obj)[0];
                RegTalkerEntity talkerEntity = (RegTalkerEntity)((object[])obj)[1];

                IConverter<ReplyEntity, ReplyView> cvt = new ReplyViewConverter();
                IConverter<RegTalkerEntity, RegTalkerView> talkerCvt = new RegTalkerViewConverter();

                ret = cvt.Convert(replyEntity);
                ret.PostTalker = talkerCvt.Convert(talkerEntity);

                ReplyUpfileWhereCondition ruWC = new ReplyUpfileWhereCondition();
                ruWC.ReplyIDArray = new int[] { ID };
                // A page size of 2048 loads up to 2048 attached files in one page; the count from
                // that call is not used.
                ruWC.PageIndex = 1; ruWC.PageSize = 2048;
                int totalRecords = -1;
                IList<UpfileView> upfileList = MyDBTaskFactory.CreateUpfileDBTask().ViewUpfileList(ruWC, out totalRecords);
                ret.UpfileList = upfileList;
            }
            #endregion NHibernate

            return ret;
         }

        public IList<ReplyView> ViewReplyList(ReplyWhereCondition wc, out int totalRecords)
        {
            totalRecords = 0;

            // Each row is cast as an object array holding the ReplyEntity at index 0 and the
            // RegTalkerEntity at index 1.
            IList objList = MyListFetcher.Fetch(wc, out totalRecords) as IList;
            // A null result from the fetcher is passed on as null, not as an empty list.
            if (objList == null) return null;

            List<ReplyView> viewList = new List<ReplyView>();
            IConverter<ReplyEntity, ReplyView> cvt = new ReplyViewConverter();
            IConverter<RegTalkerEntity, RegTalkerView> talkerCvt = new RegTalkerViewConverter();
            foreach (object obj in objList)
            {
                ReplyView currReply = cvt.Convert( (ReplyEntity)((object[])obj)[0] );
                RegTalkerView talker = talkerCvt.Convert((RegTalkerEntity)((object[])obj)[1]);
                currReply.PostTalker = talker;

                // Files are queried once per reply, so a page of N replies costs N further
                // queries.
                ReplyUpfileWhereCondition ruWC = new ReplyUpfileWhereCondition();
                ruWC.ReplyIDArray = new int[] { currReply.ID };
                ruWC.PageIndex = 1; ruWC.PageSize = 2048;
                int recordCount = -1;
                IList<UpfileView> upfileList = MyDBTaskFactory.CreateUpfileDBTask().ViewUpfileList(ruWC, out recordCount);
                currReply.UpfileList = upfileList;

                viewList.Add(currReply);
            }

            return viewList;
        }

        /// <summary>
        /// Private delegates back the public events, and OnAppend and OnDelete invoke them only
        /// when at least one handler is attached.
        /// </summary>
        private event ReplyEventHandler m_appendEvent;
        private event ReplyEventHandler m_deleteEvent;
        public event ReplyEventHandler AppendEvent
        {
            add { m_appendEvent += value; }
            remove { m_appendEvent -= value; }
        }
        public event ReplyEventHandler DeleteEvent
        {
            add { m_deleteEvent += value; }
            remove { m_deleteEvent -= value; }
        }
        protected virtual void OnAppend(ReplyEventArgs eventArgs)
        {
            // Returns early when there are no subscribers, since invoking a null delegate would
            // throw.
            if (m_appendEvent == null) return ;

            m_appendEvent(this, eventArgs);
        }
        protected virtual void OnDelete(ReplyEventArgs eventArgs)
        {
            if (m_deleteEvent == null) return ;

            m_deleteEvent(this, eventArgs);
        }
        #endregion
		#endregion functions
    }
}
