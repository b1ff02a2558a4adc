/*
 * Writes and reads forum topics through NHibernate. Each write method opens its own session and
 * transaction, and rolls back and rethrows on failure. Append and Delete raise their events only
 * after a commit succeeds, passing a TopicView of the topic. Delete first loads that view through
 * ViewTopic, which joins the topic to its poster and adds the topic's files.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Com.Altatro.Model;
using Com.Altatro.Model.Msg;
using Com.Altatro.Model.People;
using Com.Altatro.DBTask.SQLServer2005.Entity;
using Com.Altatro.DBTask.SQLServer2005.Converter;
using Com.Altatro.DBTask.SQLServer2005.ListFetcher;

using Com.Altatro.DBTask.SQLServer2005.Events;
using NHibernate;

namespace Com.Altatro.DBTask.SQLServer2005
{
	/// <summary>
	/// 帖子操作类
	/// </summary>
	public class TopicDBTaskImpl : DummyDBTaskImpl
		, Definition.ITopicDBTask
	{
		/// <summary>
		/// Selecting two entities in one HQL from clause makes each result row an object[], with
		/// the topic at [0] and its poster at [1]. The join drops any topic whose _RegTalkerID
		/// matches no user.
		/// </summary>
		private const string HQL_ViewTopic =
			  @"
			from TopicEntity entity0, RegTalkerEntity entity1 
		   where entity0.ID = :ID 
			 and entity0._RegTalkerID = entity1.ID";

		#region TopicDBTask接口
		public void Append(TopicData newTopic)
		{
			if(newTopic == null) return;

			ISession session = NHibernateHelper.OpenSession();
			ITransaction transaction = session.BeginTransaction();
			using(session)
			{
				using(transaction)
				{
					try
					{
						transaction.Begin();

						TopicEntity newEntity = new TopicEntity(newTopic);
						session.Save(newEntity);
						session.Flush();                      //将给ID赋了值
						// newTopic.ID is overwritten with the generated key, so the caller's
						// object holds the new ID afterwards.
						newTopic.ID = Convert.ToInt32( session.GetIdentifier(newEntity) );
						
						//添加附件
						if(newTopic.UpfileList != null)
						{
							// Files are saved in the same session, so the topic, the files and the
							// link rows commit or roll back together. The link rows read each
							// upfile.ID after this call.
							MyDBTaskFactory.CreateUpfileDBTask()
								.Append( newTopic.UpfileList, session );
							
							foreach(UpfileData upfile in newTopic.UpfileList)
							{
								TopicUpfileEntity topicUpfile = new TopicUpfileEntity();
								topicUpfile.TopicID  = newTopic.ID;
								topicUpfile.UpfileID = upfile.ID;

								MyDBTaskFactory.CreateTopicUpfileDBTask()
									.Append(topicUpfile, session);
							}
						}
						
						transaction.Commit();
					}
					catch(Exception ex)
					{
						transaction.Rollback();
						throw ex;
					}
				}
			}

			// The event fires after the session closes and only if the commit did not throw. A
			// handler exception reaches the caller with the topic already stored.
			this.OnAppend( new TopicEventArgs( new TopicView(newTopic) ) );
		}

		public void Delete(int ID)
		{
			if(ID <= 0) return;

			// A missing topic returns here without deleting, and the loaded view is what
			// DeleteEvent hands to handlers. Because the lookup is a join, a topic whose poster
			// row is absent is also skipped.
			TopicView topicView = ViewTopic(ID);
			if(topicView == null) return;

			ISession session = NHibernateHelper.OpenSession();
			ITransaction transaction = session.BeginTransaction();
			using(session)
			{
				using(transaction)
				{
					try
					{
						transaction.Begin();
					
						session.Delete( new TopicEntity(ID) );
						session.Flush();

						transaction.Commit();
					}
					catch(Exception ex)
					{
						transaction.Rollback();
						throw ex;
					}
				}
			}

			this.OnDelete( new TopicEventArgs(topicView) );
		}

		public void Update(TopicData newTopic)
		{
			if(newTopic == null) return;

			ISession session = NHibernateHelper.OpenSession();
			ITransaction transaction = session.BeginTransaction();
			using(session)
			{
				using(transaction)
				{
					try
					{
						transaction.Begin();
					
						// The entity is rebuilt from newTopic alone, so columns the TopicData
						// constructor does not copy reach Update with default values. These are
						// ClickCount, IsVote, IsClassic, the reply count and the last-reply
						// fields.
						session.Update( new TopicEntity(newTopic) );
						session.Flush();
						
						transaction.Commit();
					}
					catch(Exception ex)
					{
						transaction.Rollback();
						throw ex;
					}
				}
			}
		}

		public void UpdateClickCount(int topicID, int deltaCount)
		{
			ISession session = NHibernateHelper.OpenSession();
			ITransaction transaction = session.BeginTransaction();
			using(session)
			{
				using(transaction)
				{
					try
					{
						transaction.Begin();

						// Read-modify-write inside one transaction. A missing topic is ignored and
						// still commits. deltaCount may be negative.
						TopicEntity entity = 
							session.Get<TopicEntity>(topicID);
						if(entity != null)
							entity.ClickCount += deltaCount;
					
						session.Flush();

						transaction.Commit();
					}
					catch(Exception ex)
					{
						transaction.Rollback();
						throw ex;
					}
				}
			}
		}

		public IList<TopicRoww> GetTopicList(TopicWhereCondition wc, 
											 out int totalRecords)
		{
			totalRecords = 0;
			List<TopicRoww> retTable = new List<TopicRoww>();
			
			IConverter<TopicEntity, TopicRoww> converter = 
										new TopicRowwConverter();
			// totalRecords comes from MyListFetcher. If the fetched list is not a
			// List<TopicEntity>, the as cast yields null and the method returns null instead of an
			// empty list.
			List<TopicEntity> entities = 
				MyListFetcher.Fetch(wc, out totalRecords)
					as List<TopicEntity>;
			if(entities == null) 
				return null;

			foreach(TopicEntity entity in entities)
			{
				TopicRoww topicRoww = converter.Convert(entity);
				retTable.Add(topicRoww);
			}
			
			return retTable;
		}
		
		public TopicView ViewTopic(int ID)
		{
			if(ID <= 0) return null;

			TopicView retObj = null;
			
			ISession session = NHibernateHelper.OpenSession();
			using(session)
			{
				object objView =
					session.CreateQuery(HQL_ViewTopic)
						.SetParameter("ID", ID)
						.UniqueResult();
				// UniqueResult gives null when no row matches, which covers both a missing topic
				// and a topic whose poster is missing.
				if(objView == null) return null;

				TopicEntity topicEntity = 
					(TopicEntity)((object[])objView)[0];
				RegTalkerEntity talkerEntity = 
					(RegTalkerEntity)((object[])objView)[1];
				IConverter<TopicEntity, TopicView>   topicConverter
					 = new TopicViewConverter();
				IConverter<RegTalkerEntity, RegTalkerView> talkerConverter
					 = new RegTalkerViewConverter();
					
				retObj = topicConverter.Convert(topicEntity);
				retObj.PostTalker = talkerConverter.Convert(talkerEntity);

				//添加附件
				TopicUpfileWhereCondition wc = new TopicUpfileWhereCondition();
				// Files are read as one page of at most 2048 entries, and the returned total is
				// not used.
				wc.TopicIDArray = new int[]{ID};
				wc.PageIndex = 1;
				wc.PageSize = 2048;

				int totalRecords = -1;
				IList<UpfileView> upfileList 
					= MyDBTaskFactory.CreateUpfileDBTask().ViewUpfileList(wc, out totalRecords);

				retObj.UpfileList = upfileList;
			}
			
			return retObj;
		}
		#endregion
		
		#region 事件处理
		/// <summary>
		/// 追加帖子处理
		/// </summary>
		public event TopicEventHandler AppendEvent
		{
			add
			{
				m_appendEvent += value; 
			}
			remove
			{
				m_appendEvent -= value; 
			}
		}
		
		/// <summary>
		/// 删除帖子处理
		/// </summary>
		public event TopicEventHandler DeleteEvent
		{
			add
			{
				m_deleteEvent += value;
			}
			remove
			{
				m_deleteEvent -= value;
			}
		}
		
		private event TopicEventHandler m_appendEvent   = null;
		private event TopicEventHandler m_deleteEvent = null;
				
		/// <summary>
		/// Because these methods are virtual, subclasses can override how events are raised. The
		/// null check skips invocation when nothing is subscribed, and handlers run synchronously
		/// on the calling thread.
		/// </summary>
		protected virtual void OnAppend(TopicEventArgs eventArgs)
		{
			if(m_appendEvent != null)
				m_appendEvent(this, eventArgs);
		}
		
		protected virtual void OnDelete(TopicEventArgs eventArgs)
		{
			if(m_deleteEvent != null)
				m_deleteEvent(this, eventArgs);
		}
		#endregion


		public void UpdateLastReply(ReplyView lastReply)
		{
			if(lastReply == null) return;

			ISession session = NHibernateHelper.OpenSession();
			ITransaction transaction = session.BeginTransaction();
			using(session)
			{
				using(transaction)
				{
					try
					{
						transaction.Begin();

						// If no topic has the reply's ParentTopicID, nothing changes and the
						// transaction still commits.
						TopicEntity topicEntity = 
							session.Get<TopicEntity>(lastReply.ParentTopicID);
						if(topicEntity != null)
						{
							topicEntity._LastReplyID          = lastReply.ID;						
							topicEntity._LastReplyIconHeart   = lastReply.IconHeart;
							topicEntity._LastReplyTitle       = lastReply.Title;
							// lastReply.PostTalker must be non-null. Otherwise the exception lands
							// in the catch, the transaction rolls back and the error is rethrown.
							topicEntity._LastReplyPostTalker  = lastReply.PostTalker.TalkerName;
							topicEntity._LastReplyPostTime    = lastReply.PostTime;

							// The count rises by one on every call, so calling this twice for the
							// same reply counts it twice.
							topicEntity._ReplyCount += 1; 
						}
	
						session.Flush();

						transaction.Commit();
					}
					catch(Exception ex)
					{
						transaction.Rollback();
						throw ex;
					}
				}
			}
		}
	}
}
