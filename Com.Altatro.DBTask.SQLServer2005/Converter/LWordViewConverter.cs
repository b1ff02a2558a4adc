/*
 * Maps an LWordEntity onto a new LWordView field by field, and returns null for a null source so
 * callers can pass lookup results straight through.
 */
namespace Com.Altatro.DBTask.SQLServer2005.Converter
{
    using System;
    using Com.Altatro.DBTask.SQLServer2005.Entity;
    using Com.Altatro.Model.Msg;

    internal class LWordViewConverter : IConverter<LWordEntity, LWordView>
    {
        public LWordView Convert(LWordEntity objSrc)
        {
            if (objSrc == null) return null;

            LWordView objDest = new LWordView();
            objDest.ID = objSrc.ID;
            // The entity's _RegTalkerID becomes the view's PostTalkerID, while the poster name is
            // copied separately.
            objDest.PostTalkerID = objSrc._RegTalkerID;
            objDest.PostTalker = objSrc.PostTalker;
            objDest.PostTime = objSrc.PostTime;
            objDest.TextContent = objSrc.TextContent;
            objDest.ClientIP = objSrc.ClientIP;

            return objDest;
        }
    }
}
