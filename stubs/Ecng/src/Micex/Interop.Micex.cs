// Stand-in for Ecng.Interop: NativeLibrary (binds a library's exports to delegates), PtrReader (reads a native block), Marshaler, InteropHelper.
namespace Ecng.Interop
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Text;

	using Ecng.Common;

	/// <summary>
	/// The library at the path is a stand-in built as a .NET assembly: each export is its public static method of that name.
	/// </summary>
	public partial class NativeLibrary : Disposable
	{
		private readonly MethodInfo[] _exports;

		public NativeLibrary(string dllPath)
		{
			DllPath = dllPath;
			_exports = Assembly.LoadFrom(dllPath).GetExportedTypes().SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static)).ToArray();
		}

		public string DllPath { get; }

		public T GetHandler<T>(string name)
		{
			var method = _exports.FirstOrDefault(m => m.Name == name) ?? throw new EntryPointNotFoundException(name);
			return (T)(object)Delegate.CreateDelegate(typeof(T), method);
		}
	}

	public static partial class Marshaler
	{
		public static string ToAnsi(this IntPtr ptr) => Marshal.PtrToStringAnsi(ptr);
	}

	public static partial class InteropHelper
	{
		public static void CreateDirIfNotExists(string fileName)
		{
			var dir = Path.GetDirectoryName(fileName.ToFullPath());
			Directory.CreateDirectory(dir);
		}
	}

	/// <summary>
	/// Reads a native block from Ptr on: ints as 4 bytes, strings as fixed-width ANSI text.
	/// </summary>
	public partial class PtrReader
	{
		public PtrReader(IntPtr ptr)
		{
			Ptr = ptr;
		}

		public IntPtr Ptr { get; set; }

		public int GetInt()
		{
			var value = Marshal.ReadInt32(Ptr);
			Ptr += 4;
			return value;
		}

		public byte GetByte()
		{
			var value = Marshal.ReadByte(Ptr);
			Ptr += 1;
			return value;
		}

		/// <summary>Reads length bytes; trailing spaces and zero bytes are cut off.</summary>
		public string GetString(int length)
		{
			var bytes = new byte[length];
			Marshal.Copy(Ptr, bytes, 0, length);
			Ptr += length;
			return Encoding.Default.GetString(bytes).TrimEnd(' ', '\0');
		}
	}
}
