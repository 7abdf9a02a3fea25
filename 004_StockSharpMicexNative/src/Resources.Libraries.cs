/// <summary>
/// The gateway libraries the client unpacks, read from the resources by their names. The resources themselves are in no file.
/// </summary>
internal sealed partial class Resources
{
	internal static byte[] InetD_x64 => (byte[])GetResourceManager().GetObject(nameof(InetD_x64), _culture);
	internal static byte[] InetD_x32 => (byte[])GetResourceManager().GetObject(nameof(InetD_x32), _culture);
	internal static byte[] svl_x64 => (byte[])GetResourceManager().GetObject(nameof(svl_x64), _culture);
	internal static byte[] svl_x32 => (byte[])GetResourceManager().GetObject(nameof(svl_x32), _culture);
	internal static byte[] QuikD_svl_x64 => (byte[])GetResourceManager().GetObject(nameof(QuikD_svl_x64), _culture);
	internal static byte[] QuikD_svl_x32 => (byte[])GetResourceManager().GetObject(nameof(QuikD_svl_x32), _culture);
}
