/*
 * Answers an AJAX check on whether a talker name is taken. InitFrom must run first to capture the
 * "TalkerName" value; GetResultText then returns "1" if a registered talker has that name and "0"
 * if not.
 */
using System;
using System.Collections.Specialized;

using Com.Altatro.ForumStart.CodeLand.ServiceHttpd;
using Com.Altatro.Model.People;

namespace Com.Altatro.ForumStart.CodeLand.AjaxCmdServerProc
{
    public class ExistsTalkerNameCmd : IMyAjaxServerCmd
    {
        public void InitFrom(NameValueCollection srcHash)
        {
            if(srcHash == null) return;
            this.m_talkerName= srcHash["TalkerName"];
        }

        public string GetResultText()
        {
            // A missing or empty name also answers "1", including one left null by a null
            // collection, so it is never reported as free.
            if(String.IsNullOrEmpty(m_talkerName))
                return "1";
            object regTalkerData = ServiceHttpdFactory.CreateRegTalkerService().ViewRegTalker(m_talkerName);
            return (regTalkerData != null ? "1" : "0");
        }

        private string m_talkerName = null;
    }
}
