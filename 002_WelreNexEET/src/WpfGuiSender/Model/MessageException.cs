/*
 * Exception that pairs a message with the exception that caused it.
 */
using System;

namespace WelreNex.EET.WpfGuiSender.Model
{
	sealed class MessageException : Exception
	{
		/// <summary>
		/// Passes both arguments unchanged to the base Exception constructor.
		/// </summary>
		public MessageException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
