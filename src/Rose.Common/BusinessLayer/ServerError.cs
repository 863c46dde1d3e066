/*
 * Exception carrying a message; Save returns these in a list instead of throwing them.
 */
using System;

namespace Rose.Common.BusinessLayer.Exceptions
{
    public class ServerError : Exception
    {
        public ServerError(string message)
            : base(message)
        {
        }
    }
}
