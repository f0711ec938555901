/*
 * Wraps an exception in a WSError: Error is true and the exception is kept for non-null input;
 * null input gives Error false and no exception.
 */
using System;

namespace Infrastructure.Data.WS.Utils
{
    internal static class ErrorHandler
    {
        public static WSError IsError(Exception x)
        {
            if (x == null)
            {
                return new WSError(false, null);
            }
            else
            {
                return new WSError(true, x);
            }
        }
    }
}
