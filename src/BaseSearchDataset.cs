/*
 * Base for server-side searches. Search sends a JObject of query parameters under the subclass's
 * class name and replaces Dataset with the result, whose first table is exposed as ResultTable.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Threading.Tasks;

namespace Pelririo.Trams.AppServer.Client
{
    public abstract class BaseSearchDataset : BaseDataset
    {
        public const string Param_IncludeCols = "includeCols";

        public const int StringCompare_Ignore = 0;
        public const int StringCompare_Equal = 1;
        public const int StringCompare_NotEqual = 2;
        public const int StringCompare_Blank = 3;
        public const int StringCompare_NotBlank = 4;
        public const int StringCompare_StartingWith = 5;
        public const int StringCompare_Contains = 6;
        public const int StringCompare_In = 7;
        public const int StringCompare_NotIn = 8;
        public const int StringCompare_NotStartingWith = 9;
        public const int StringCompare_NotContaining = 10;

        public const int Status_Created = 0;
        public const int Status_Modified = 1;

        public BaseSearchDataset(Session session) : base(session)
        {
        }

        public DataTable ResultTable
        {
            get
            {
                // Throws until Search or Prepare has set Dataset.
                CheckPrepared();
                return Dataset.Tables[0];
            }
        }

        /// <summary>
        /// Search assigns Dataset itself, so it needs no earlier Prepare. Each call replaces the
        /// previous result set, so rows read from an older ResultTable belong to the old set.
        /// </summary>
        public async Task Search(JObject queryParams)
        {

            var response = await Session.Search(ClassName, queryParams).ConfigureAwait(false);
            Dataset = response.ResultDataset(null);
        }

    }
}
