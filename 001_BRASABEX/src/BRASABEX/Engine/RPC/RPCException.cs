/*
 * Exception type that carries only a message for RPC errors.
 */
using System;

namespace BRASABEX.Engine.RPC
{
	public class RPCException : Exception
	{
		public RPCException( string message) : base(message)
		{
		}
	}
}
