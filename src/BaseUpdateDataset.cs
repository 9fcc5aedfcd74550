using System;
using System.Data;
using System.Threading.Tasks;

namespace Pelririo.Trams.AppServer.Client
{
    using Json;
    using Newtonsoft.Json.Linq;

    public abstract class BaseUpdateDataset : BaseDataset
    {
        public BaseUpdateDataset(Session session) : base(session)
        {
        }

        /// <summary>
        /// Returns a fresh detached row from the same table, so callers can keep adding rows in a
        /// loop.
        /// </summary>
        public virtual DataRow AddRow(DataRow row)
        {
            // Only Int64 key columns get a temporary key here. The counter is static and only ever
            // decreases, so keys stay negative and unique across every instance in the process.
            // For example, the first two new rows get -1 and -2. Negative keys cannot clash with
            // keys the server has assigned.
            foreach (DataColumn col in row.Table.PrimaryKey)
            {
                if (col.DataType == Type.GetType("System.Int64"))
                {
                    if (row.IsNull(col))
                        row[col] = --TemporaryKeyNo;
                }
            }
            row.Table.Rows.Add(row);
            return row.Table.NewRow();
        }

        protected static void LinkTableRows(DataRow childRow, string childField, DataRow parentRow, string parentField)
        {
            childRow[childField] = parentRow[parentField];
        }

        /// <summary>
        /// Sends only the changed rows. If nothing changed it returns -1 without calling the
        /// server; otherwise it returns the server's "result" value. After a save the changes are
        /// accepted, so a later Save sends only what changed since.
        /// </summary>
        public async Task<long> Save()
        {

            if (Dataset.HasChanges())
            {
                JProperty deltaJson = JsonDataset.ChangesFromDataset(Dataset);
                WebResponse response = await Session.Save(ClassName, deltaJson).ConfigureAwait(false);
                Dataset.AcceptChanges();
                return (long)response[WebResponse.MethodParam_Result];
            }
            return -1;
        }
        /// <summary>
        /// Prepare clears the data set after saving, so unsaved edits and any row references held
        /// before the call no longer apply.
        /// </summary>
        public async Task<long> SaveAndPrepare()
        {
            long result = await Save().ConfigureAwait(false);
            await Prepare().ConfigureAwait(false);
            return result;
        }

        private static long TemporaryKeyNo = 0;
    }
}
