using System;

namespace Pelririo.Trams.AppServer.Client
{
    /// <summary>
    /// Class for Errors raised in the Web layer
    /// </summary>
    public class AppServerException : Exception
    {
        /// <summary>
        /// Trams error code if applicable
        /// </summary>
        public int ResultCode;

        public AppServerException()
        {
        }

        public AppServerException(string message)
            : base(message)
        {
        }

        public AppServerException(string message, int resultCode)
            : base(message)
        {
            ResultCode = resultCode;
        }

        public AppServerException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
