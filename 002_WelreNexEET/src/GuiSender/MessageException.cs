/*
 * Sealed internal exception carrying a message together with the inner exception that caused it.
 */
using System;

namespace WelreNex.EET.GuiSender {
    internal sealed class MessageException : Exception {
        public MessageException(string message, Exception innerException) : base(message, innerException) { }
    }
}
