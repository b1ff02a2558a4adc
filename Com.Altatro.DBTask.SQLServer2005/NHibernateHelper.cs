/*
 * Holds the single NHibernate session factory, built once from the default configuration when the
 * class is first used, and offers date helpers around a floor of 1 January 1900.
 */
using System;
using NHibernate;
using NHibernate.Cfg;

namespace Com.Altatro.DBTask.SQLServer2005
{
    internal sealed class NHibernateHelper
    {
        /// <summary>
        /// Hibernate会话工厂实例
        /// </summary>
        private static readonly ISessionFactory g_sessionFactory = null;
        private static readonly DateTime g_minTime = new DateTime(1900, 1, 1);

        static NHibernateHelper()
        {
            lock (typeof(NHibernateHelper))
            {
                if (g_sessionFactory == null)
                    g_sessionFactory = new NHibernate.Cfg.Configuration().Configure().BuildSessionFactory();
            }
        }
        private NHibernateHelper()
        {
        }

        public static ISession OpenSession()
        {
            return g_sessionFactory.OpenSession();
        }

        /// <summary>
        /// Only the year is compared: 1899-12-31 becomes 1900-01-01, while 1900-06-01 passes
        /// through unchanged.
        /// </summary>
        public static DateTime GetSafeTime(DateTime originalValue)
        {
            if (originalValue.Year < g_minTime.Year)
                return g_minTime;
            else
                return originalValue;
        }

        /// <summary>
        /// True for 1900-01-01 00:00 itself and every earlier moment.
        /// </summary>
        public static bool IsMinTime(DateTime t)
        {
            return t <= g_minTime;
        }
    }
}
