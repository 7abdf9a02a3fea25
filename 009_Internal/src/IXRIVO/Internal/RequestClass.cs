/*
 * Pairs a RequestType with an ArrayList of parameters, both fixed when the object is constructed.
 */
using System;
using System.Collections;

#pragma warning disable 1591
namespace IXRIVO.Internal
{
	public class RequestClass
	{
		public readonly RequestType Type;
		public readonly ArrayList Parameters;
		
		public RequestClass(RequestType type, ArrayList parameters)
		{
			Type = type;
			Parameters = parameters;
		}
	}
}
