/*
 * Inserts reply attachment rows and writes the generated key back onto the entity. One overload
 * uses its own session and transaction; the other joins a session the caller already holds.
 */
using System;

using Com.Altatro.DBTask.SQLServer2005.Entity;
using NHibernate;

namespace Com.Altatro.DBTask.SQLServer2005
{
	///<summary>
    /// 回复附件表的操作。
	///</summary>
	public class ReplyUpfileDBTask
	{
		/// <summary>
		/// 插入一条记录。
		/// </summary>
		/// <param name="newEntity">新的记录，ID字段不需要指定值。</param>
		public void Append(ReplyUpfileEntity newEntity)
		{
			if(newEntity == null) return;

			ISession session = NHibernateHelper.OpenSession();
			ITransaction transaction = session.BeginTransaction();
			using(session)
			{
				using(transaction)
				{
					try
					{
						transaction.Begin();

						session.Save(newEntity);
						session.Flush();                      //将给ID赋了值
						// GetIdentifier returns an object, which Convert.ToInt32 turns into the
						// int ID.
						newEntity.ID = Convert.ToInt32( session.GetIdentifier(newEntity) );
						
						transaction.Commit();
					}
					catch(Exception ex)
					{
						// On failure the insert is rolled back and the exception rethrown.
						// newEntity.ID may already hold a key that was never committed.
						transaction.Rollback();
						throw ex;
					}
				}
			}
		}
		
		/// <summary>
		/// 插入一条记录。
		/// </summary>
		/// <param name="newEntity">新的记录，ID字段不需要指定值。</param>
		/// <param name="hibernateSession">NHibernate操作对象。</param>
		public void Append(ReplyUpfileEntity newEntity, ISession hibernateSession)
		{
			if(newEntity == null) return;

			if(hibernateSession == null)
			{
				Append(newEntity);
			}
			else
			{
				// With a caller's session there is no transaction or commit here, so the row
				// becomes permanent only when the caller's own transaction commits.
				hibernateSession.Save(newEntity);
				hibernateSession.Flush();                      //将给ID赋了值
				newEntity.ID = Convert.ToInt32( hibernateSession.GetIdentifier(newEntity) );
			}
		}
	}
}
