using System.Data;
using System.Net;
using Newtonsoft.Json.Linq;
using Pelririo.Trams.AppServer.Json;

namespace Pelririo.Trams.AppServer.Client
{
    /// <summary>
    /// Represents a Response from TramsAppServer
    /// </summary>
    public class WebResponse
    {
        #region Constants
        /// <summary>
        /// Every accessor reads under "result". JsonResponse is null when the reply was not JSON,
        /// and then these accessors throw.
        /// </summary>
        internal const string Literal_Result = "result";
        public const string MethodParam_Result = "result";
        #endregion Constants

        #region Properties
        /// <summary>
        /// Status code returned by Http Server
        /// </summary>
        public HttpStatusCode Status { get; set; }

        /// <summary>
        /// The full JSON result
        /// </summary>
        public JObject JsonResponse { get; set; }

        /// <summary>
        /// Text result returned from the server
        /// </summary>
        public string TextResponse { get; set; }
        /// <summary>
        /// Text message from Trams
        /// </summary>
        public string ResultText
        {
            get
            {
                return (string)JsonResponse[Literal_Result]["resulttext"];
            }
        }

        /// <summary>
        /// Result code from Trams
        /// </summary>
        public int ResultCode
        {
            get
            {
                // A missing "resultcode" throws on this int cast rather than reading as zero.
                return (int)JsonResponse[Literal_Result]["resultcode"];
            }
        }

        /// <summary>
        /// Indexer into the result JSON results
        /// </summary>
        /// <value>The JToken pointing to the desired element</value>
        public JToken this[string ElementName]
        {
            get
            {
                return JsonResponse[Literal_Result][ElementName];
            }
        }
        #endregion Properties

        #region API
        /// <summary>
        /// Converts the JSON dataset represented as a Dataset object
        /// </summary>
        /// <value>The requested dataset</value>
        public DataSet ResultDataset(DataSet dataset = null)
        {
            return JsonDataset.ToDataset((JObject)this[JsonDataset.Literal_Dataset], dataset);
        }

        /// <summary>
        /// Checks the result code of the response
        /// </summary>
        /// <returns><c>true</c>, if response was checked, <c>false</c> otherwise.</returns>
        /// <param name="doNotRaise">Whether or not to raise errors if retrieved. 
        /// If true, it returns false on error</param>
        public bool Check(bool doNotRaise = false)
        {
            // Any non-zero code counts as failure, including 7, which Search polls on.
            if (ResultCode != 0)
            {
                if (doNotRaise) return false;
                throw new AppServerException(ResultText, ResultCode);
            }
            return true;
        }

        #endregion API
    }
}
