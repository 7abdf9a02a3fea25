using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
internal sealed partial class Resources
{
	private static ResourceManager _resourceManager;

	private static CultureInfo _culture;

	internal Resources()
	{
	}

	internal static ResourceManager GetResourceManager()
	{
		if (object.ReferenceEquals(_resourceManager, null))
		{
			ResourceManager resourceManager = new ResourceManager(ax.gu(51796442), typeof(Resources).Assembly);
			_resourceManager = resourceManager;
		}
		return _resourceManager;
	}

	internal static CultureInfo GetCulture()
	{
		return _culture;
	}

	internal static void SetCulture(CultureInfo value)
	{
		_culture = value;
	}

	internal static byte[] GetResource1()
	{
		object @object = GetResourceManager().GetObject(ax.gu(51796431), _culture);
		return (byte[])@object;
	}

	internal static byte[] GetResource2()
	{
		object @object = GetResourceManager().GetObject(ax.gu(51796402), _culture);
		return (byte[])@object;
	}

	internal static byte[] GetResource3()
	{
		object @object = GetResourceManager().GetObject(ax.gu(51796396), _culture);
		return (byte[])@object;
	}

	internal static byte[] GetResource4()
	{
		object @object = GetResourceManager().GetObject(ax.gu(51796381), _culture);
		return (byte[])@object;
	}

	internal static byte[] GetResource5()
	{
		object @object = GetResourceManager().GetObject(ax.gu(51796341), _culture);
		return (byte[])@object;
	}

	internal static byte[] GetResource6()
	{
		object @object = GetResourceManager().GetObject(ax.gu(51796346), _culture);
		return (byte[])@object;
	}
}
