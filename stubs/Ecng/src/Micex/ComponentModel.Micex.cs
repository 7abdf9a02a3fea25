// Stand-in for Ecng.ComponentModel, Ecng.Serialization, Ecng.Localization and Ecng.Xaml: the attributes, the settings storage and the editor types part 004 names.
namespace Ecng.ComponentModel
{
	using System;

	[AttributeUsage(AttributeTargets.Class)]
	public partial class IconAttribute : Attribute
	{
		public IconAttribute(string icon) { Icon = icon; }

		public string Icon { get; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public partial class EnumDisplayNameAttribute : Attribute
	{
		public EnumDisplayNameAttribute(string displayName) { DisplayName = displayName; }

		public string DisplayName { get; }
	}
}

namespace Ecng.Serialization
{
	using System.Collections.Generic;

	using Ecng.Common;

	/// <summary>Named values; GetValue converts what was stored to the type asked for.</summary>
	public partial class SettingsStorage : Dictionary<string, object>
	{
		public void SetValue<T>(string name, T value) => this[name] = value;

		public T GetValue<T>(string name, T defaultValue = default(T))
			=> TryGetValue(name, out var value) && value != null ? value.To<T>() : defaultValue;
	}
}

namespace Ecng.Localization
{
	public enum Languages
	{
		English,

		Russian,
	}
}

namespace Ecng.Xaml
{
	/// <summary>Property-grid editor type named in an [Editor] attribute.</summary>
	public partial class FileBrowserEditor
	{
	}

	/// <summary>Property-grid editor type named in an [Editor] attribute.</summary>
	public partial class EndPointListEditor
	{
	}
}
