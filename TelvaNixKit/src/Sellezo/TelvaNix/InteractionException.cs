/*
 * Defines a serializable exception with an optional message and inner exception, plus the
 * protected constructor that serialization uses to rebuild it.
 */
using System;

namespace Sellezo.TelvaNix
{
	[Serializable]
	public class InteractionException : Exception
	{
		public InteractionException() { }
		public InteractionException(String message) : base(message) { }
		public InteractionException(String message, Exception inner) : base(message, inner) { }
		protected InteractionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
}
