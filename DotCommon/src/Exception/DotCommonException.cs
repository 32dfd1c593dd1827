/*
 * Defines the library's own exception type, whose constructors pass a message, an inner exception
 * or serialization data straight to System.Exception.
 */
using System;
using System.Runtime.Serialization;

namespace DotCommon.Exception
{
    [Serializable]
    public class DotCommonException : System.Exception
    {
        public DotCommonException()
        {
        }

        public DotCommonException(string msg) : base(msg)
        {
        }

        public DotCommonException(string msg, System.Exception inner) : base(msg, inner)
        {
        }

        protected DotCommonException(SerializationInfo info, StreamingContext ctx) : base(info, ctx)
        {
        }
    }
}
