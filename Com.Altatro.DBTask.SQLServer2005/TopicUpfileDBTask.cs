/*
 * Saves topic-upfile link entities, either in a session and transaction of its own or inside a
 * session the caller already holds. In both cases the generated key is written back onto the
 * entity passed in.
 */
using System;
using Com.Altatro.Model.Msg;
using Com.Altatro.DBTask.SQLServer2005.Entity;
using NHibernate;
using Com.Altatro.DBTask.Definition;

namespace Com.Altatro.DBTask.SQLServer2005
{
    public class TopicUpfileDBTask : DummyDBTaskImpl
    {
        #region 增 / 查 / 改 / 删

        public void Append(TopicUpfileEntity newEntity)
        {
            if (newEntity == null)
                return;

            using (ISession hibernateSession = NHibernateHelper.OpenSession())
            using (ITransaction transaction = hibernateSession.BeginTransaction())
            {
                try
                {
                    transaction.Begin();

                    hibernateSession.Save(newEntity);
                    hibernateSession.Flush();
                    newEntity.ID = Convert.ToInt32(hibernateSession.GetIdentifier(newEntity));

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
        /// With a caller's session no transaction is begun or committed here, so the caller's
        /// transaction decides whether the insert lasts; a null session falls back to the
        /// self-contained overload.
        /// </summary>
        public void Append(TopicUpfileEntity newEntity, ISession hibernateSession)
        {
            if (newEntity == null)
                return;

            if (hibernateSession == null)
            {
                Append(newEntity);
            }
            else
            {
                hibernateSession.Save(newEntity);
                hibernateSession.Flush();
                newEntity.ID = Convert.ToInt32(hibernateSession.GetIdentifier(newEntity));
            }
        }
        #endregion
    }
}
