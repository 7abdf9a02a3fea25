// Stand-in for Ecng.Serialization's InnerSchemaAttribute: marks a member serialized with its own schema.
namespace Ecng.Serialization
{
	using System;

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public partial class InnerSchemaAttribute : Attribute
	{
	}
}
