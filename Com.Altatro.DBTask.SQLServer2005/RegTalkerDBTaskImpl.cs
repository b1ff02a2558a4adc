/*
 * Stores and reads registered talker records through NHibernate. Inserts and full updates build a
 * RegTalkerEntity from RegTalkerData, while password, login and counter changes load the stored
 * entity and let Flush write the modified fields. Lookups by name share one HQL query, and every
 * write runs in its own session and transaction that rolls back and rethrows on error. The two
 * counter methods are what the task factory's event handlers call after topics, replies and LWords
 * are appended or deleted.
 */
using System;
using System.Text;
using NHibernate;
using Com.Altatro.Model;
using Com.Altatro.Model.People;
using Com.Altatro.DBTask.Definition;
using Com.Altatro.DBTask.SQLServer2005.Converter;
using Com.Altatro.DBTask.SQLServer2005.Entity;

namespace Com.Altatro.DBTask.SQLServer2005
{
    public class RegTalkerDBTaskImpl : DummyDBTaskImpl, IRegTalkerDBTask
    {
        #region HQL语句

        /// <summary>
        /// 查询发言者信息的HQL语句
        /// </summary>
        private const string HQL_ViewRegTalker = @"
            from RegTalkerEntity entity where entity.TalkerName = :TalkerName";
        #endregion

        #region 增 / 删 / 改 / 查

        /// <summary>
        /// 增加发言者资料
        /// </summary>
        /// <param name="newTalker">新发言者资料</param>
        public void Append(RegTalkerData newTalker)
        {
            // Null data is ignored silently, so newTalker.ID stays as it was.
            if (newTalker == null)
                return;

            using (ISession hibernateSession = NHibernateHelper.OpenSession())
            using (ITransaction transaction = hibernateSession.BeginTransaction())
            {
                try
                {
                    transaction.Begin();

                    RegTalkerEntity newEntity = new RegTalkerEntity(newTalker);
                    hibernateSession.Save(newEntity);
                    hibernateSession.Flush();

                    // The generated key is copied back onto the caller's RegTalkerData so the new
                    // talker's ID is known after the call.
                    newTalker.ID = Convert.ToInt32(hibernateSession.GetIdentifier(newEntity));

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
        /// 更新发言者资料
        /// </summary>
        /// <param name="newTalker">新发言者资料</param>
        public void Update(RegTalkerData newTalker)
        {
            if (newTalker == null)
                return;

            using (ISession hibernateSession = NHibernateHelper.OpenSession())
            using (ITransaction transaction = hibernateSession.BeginTransaction())
            {
                try
                {
                    transaction.Begin();
                    // The entity is built from newTalker rather than loaded, so the stored row
                    // takes its values from that object.
                    hibernateSession.Update(new RegTalkerEntity(newTalker));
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

        public void UpdatePass(string talkerName, string newPass)
        {
            // Unlike Append and Update, empty input here throws instead of returning quietly.
            if (string.IsNullOrEmpty(talkerName))
                throw new ArgumentNullException("密码更新失败, 发言者名称为空");
            if (string.IsNullOrEmpty(newPass))
                throw new ArgumentNullException("密码更新失败, 新密码为空");

            using (ISession hibernateSession = NHibernateHelper.OpenSession())
            using (ITransaction transaction = hibernateSession.BeginTransaction())
            {
                try
                {
                    transaction.Begin();

                    RegTalkerEntity talkerEntity = hibernateSession.CreateQuery(HQL_ViewRegTalker)
                        .SetParameter("TalkerName", talkerName)
                        .UniqueResult<RegTalkerEntity>();
                    // A missing talker is thrown inside the try, so it passes through the rollback
                    // and is rethrown to the caller.
                    if (talkerEntity == null)
                        throw new Exception("密码更新失败, 发言者 " + talkerName + " 不存在");

                    // The new password is assigned as given; Flush writes it because the entity
                    // was loaded in this session.
                    talkerEntity.TalkerPass = newPass;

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

        public void UpdateCurrLogin(string talkerName, DateTime loginTime, string loginIP)
        {
            if (string.IsNullOrEmpty(talkerName))
                throw new ArgumentNullException("发言者名称为空");

            using (ISession hibernateSession = NHibernateHelper.OpenSession())
            using (ITransaction transaction = hibernateSession.BeginTransaction())
            {
                try
                {
                    transaction.Begin();

                    RegTalkerEntity talkerEntity = hibernateSession.CreateQuery(HQL_ViewRegTalker)
                        .SetParameter("TalkerName", talkerName)
                        .UniqueResult<RegTalkerEntity>();
                    if (talkerEntity == null)
                        throw new Exception("密码更新失败, 发言者 " + talkerName + " 不存在");

                    // The current login must be copied to the last-login fields before it is
                    // overwritten. Example: current 10:00 from address A and new login 12:00 from
                    // B give last 10:00/A and current 12:00/B; reversing the order would lose
                    // 10:00/A.
                    talkerEntity.LastLoginTime = talkerEntity.CurrLoginTime;
                    talkerEntity.LastLoginIP = talkerEntity.CurrLoginIP;
                    talkerEntity.CurrLoginTime = loginTime;
                    talkerEntity.CurrLoginIP = loginIP;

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
        /// Returns null for an empty name or an unknown talker; the converter runs while the
        /// session is still open.
        /// </summary>
        public RegTalkerView ViewRegTalker(string talkerName)
        {
            if (string.IsNullOrEmpty(talkerName))
                return null;

            using (ISession hibernateSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    RegTalkerEntity talkerEntity = hibernateSession.CreateQuery(HQL_ViewRegTalker)
                        .SetParameter("TalkerName", talkerName)
                        .UniqueResult<RegTalkerEntity>();
                    if (talkerEntity == null)
                        return null;

                    RegTalkerViewConverter converter = new RegTalkerViewConverter();
                    return converter.Convert(talkerEntity);
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }
        }

        public void UpdatePubCount(int talkerID, int deltaCount)
        {
            // Counts only grow: a delta of zero or less, or a talker ID of zero or less, returns
            // without opening a session.
            if (talkerID <= 0 || deltaCount <= 0)
                return;

            using (ISession hibernateSession = NHibernateHelper.OpenSession())
            using (ITransaction transaction = hibernateSession.BeginTransaction())
            {
                try
                {
                    transaction.Begin();
                    RegTalkerEntity talkerEntity = hibernateSession.Get<RegTalkerEntity>(talkerID);
                    // An unknown talker ID leaves everything untouched and the transaction commits
                    // with no change.
                    if (talkerEntity != null)
                        talkerEntity._PubCount += deltaCount;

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

        public void UpdateDelCount(int talkerID, int deltaCount)
        {
            // Same rules as UpdatePubCount, applied to the deleted count.
            if (talkerID <= 0 || deltaCount <= 0)
                return;

            using (ISession hibernateSession = NHibernateHelper.OpenSession())
            using (ITransaction transaction = hibernateSession.BeginTransaction())
            {
                try
                {
                    transaction.Begin();
                    RegTalkerEntity talkerEntity = hibernateSession.Get<RegTalkerEntity>(talkerID);
                    if (talkerEntity != null)
                        talkerEntity._DelCount += deltaCount;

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
