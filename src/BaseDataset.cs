/*
 * Keeps a DataSet for one server class, filled through the session's Load call. Prepare loads it
 * once and later only empties it, and CheckPrepared guards accessors used before that.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Threading.Tasks;
namespace Pelririo.Trams.AppServer.Client
{
    public abstract class BaseDataset
    {
        protected Session Session { get; } = null;
        public DataSet Dataset { get; set; } = null;
        protected abstract string ClassName { get; }
        public BaseDataset(Session session)
        {
            Session = session;
        }
        public virtual async Task Prepare()
        {
            if (Dataset == null)
            {
                // A later Prepare keeps the tables already loaded and only clears their rows.
                await Load(-1L).ConfigureAwait(false);
            }
            else
                Dataset.Clear();
        }
        protected void CheckPrepared()
        {
            if (Dataset == null)
                throw new InvalidOperationException(ClassName + " has not been prepared");
        }
        public async Task Load(long recNo)
        {
            // The flag tells the session whether a set already exists on this side.
            var response = await Session.Load(ClassName, recNo, Dataset != null).ConfigureAwait(false);
            if (Dataset != null)
                Dataset.Clear();
            Dataset = response.ResultDataset(Dataset);
        }
    }
}
