using System;

namespace Calrito.Sda
{
    /// <summary>
    /// Thrown by every SmartApi member when the native side reports an error.
    /// </summary>
    public class SdaException : Exception
    {
        public SdaException(SdaError error) : base(error == null ? "" : error.Message)
        {
            Error = error;
        }

        ///<summary>	The error the native side reported. 	</summary>
        public SdaError Error { get; }
    }
}
