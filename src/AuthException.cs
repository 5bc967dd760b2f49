/*
 * Exception carrying a message and its cause, both handed to Exception.
 */
using System;

namespace ONVIFConfigurationTool
{
    public class AuthException : Exception
    {
        public AuthException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
