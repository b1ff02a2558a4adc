/*
 * Applies the same Before/core/Behind wrapping to LWord messages around LWordServiceCore, with a
 * new core and extension for each call, both given this proxy's CurrentActor. Only append, delete
 * and list view are wrapped; fetching a single LWord through this proxy throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using Com.Altatro.Extension.Definition;
using Com.Altatro.Model.Msg;
using Com.Altatro.ServiceFacade.Definition;
using Com.Altatro.ServiceFacade.Integration.Core;

namespace Com.Altatro.ServiceFacade.Integration.Proxy
{
    public class LWordServiceProxy:ServiceBase,ILWordService
    {
        public LWordServiceProxy()
        {
        }

        #region ILWordService Members

        public void Append(LWordData newLWord)
        {
            ILWordService service = new LWordServiceCore();
            ILWordExtension ext = MyExtensionFactory.CreateLWordExtension();
            using (service)
            {
                using (ext)
                {
                    service.CurrentActor = CurrentActor;
                    ext.CurrentActor = CurrentActor;
                    ext.BeforeAppend(newLWord);
                    service.Append(newLWord);
                    ext.BehindAppend(newLWord);
                }
            }
        }

        /// <summary>
        /// There is no ID check here, so every ID, including zero or negative ones, reaches the
        /// core lookup, the delete and the hooks.
        /// </summary>
        public void Delete(int ID)
        {
            ILWordService service = new LWordServiceCore();
            ILWordExtension ext = MyExtensionFactory.CreateLWordExtension();
            using (service)
            {
                using (ext)
                {
                    service.CurrentActor = CurrentActor;
                    ext.CurrentActor = CurrentActor;
                    // This is read from the core before deletion so that BehindDelete gets the
                    // prior record; this proxy's own ViewLWord cannot serve that purpose because
                    // it throws.
                    LWordView oldLWord = service.ViewLWord(ID);
                    ext.BeforeDelete(ID);
                    service.Delete(ID);
                    ext.BehindDelete(ID, oldLWord);
                }
            }
        }

        public IList<LWordView> ViewLWordList(LWordWhereCondition wc, out int totalRecords)
        {
            // Setting this to 0 first means the caller's variable holds 0 if an exception is
            // raised before the core assigns it.
            totalRecords = 0;
            IList<LWordView> lwords = null;
            ILWordService service = new LWordServiceCore();
            ILWordExtension ext = MyExtensionFactory.CreateLWordExtension();
            using (service)
            {
                using (ext)
                {
                    service.CurrentActor = CurrentActor;
                    ext.CurrentActor = CurrentActor;
                    ext.BeforeViewLWordList(wc);
                    lwords = service.ViewLWordList(wc, out totalRecords);
                    ext.BehindViewLWordList(wc, lwords);
                }
            }
            return lwords;
        }

        public LWordView ViewLWord(int ID)
        {
            // Every call throws, and no service or extension is created.
            throw new NotSupportedException();
        }

        #endregion
    }
}
