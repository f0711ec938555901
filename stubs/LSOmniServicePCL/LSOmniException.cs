// Stand-in for the LS Omni client library (LSOmniServicePCL): a failure that the service, or the way to it, answered with.
using System;

namespace LSOmniServicePCL
{
    public class LSOmniException : Exception
    {
        public LSOmniException(StatusCode statusCode, string message) : base(message)
        {
            StatusCode = statusCode;
        }

        public StatusCode StatusCode { get; set; }
    }
}
