/*
 * Maps an UpfileEntity onto a new UpfileView, copying the file name, URL, content type, size,
 * poster, post time and client address; a null entity gives null.
 */
using System;
using Com.Altatro.Model.Msg;
using Com.Altatro.DBTask.SQLServer2005.Entity;

namespace Com.Altatro.DBTask.SQLServer2005.Converter
{
    public class UpfileViewConverter : IConverter<UpfileEntity, UpfileView>
    {
        public UpfileView Convert(UpfileEntity objSrc)
        {
            if (objSrc == null) return null;

            UpfileView view = new UpfileView();
            view.ID = objSrc.ID;
            view.FileName = objSrc.FileName;
            view.FileURL = objSrc.FileURL;
            view.ContentType = objSrc.ContentType;
            view.SizeLen = objSrc.SizeLen;
            // The poster's ID comes from the entity's _RegTalkerID, the one field whose name
            // differs between the two types.
            view.PostTalkerID = objSrc._RegTalkerID;
            view.PostTalker = objSrc.PostTalker;
            view.PostTime = objSrc.PostTime;
            view.ClientIP = objSrc.ClientIP;

            return view;
        }
    }
}
