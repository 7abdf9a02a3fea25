/*
 * Derives a 64-bit value from this assembly's identity and type metadata, caches it in an encoded
 * container, and returns it only to callers inside this assembly. On the first call that passes
 * the checks, it hashes the public key token, the UTF-16 assembly name and two ints built from
 * metadata tokens. The result is stored through Container.SetKey under a lock; later calls read it
 * back with Container.GetKey.
 */
namespace System.Runtime.CompilerServices
{
	using System.Reflection;

	internal static class AssemblyExtensions
	{
		/// <summary>
		/// Built with SetKey(0), so GetKey reads back 0, which marks the value as not yet computed.
		/// </summary>
		private static Container _container = new Container();

		/// <summary>
		/// NoInlining keeps GetKey, InnerCheckAssembly and CheckStackTrace as separate frames. That
		/// way frame 3 in CheckStackTrace is GetKey's caller, and a caller outside this assembly
		/// gets 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetKey()
		{
			if (!ReferenceEquals(Assembly.GetCallingAssembly(), typeof(AssemblyExtensions).Assembly))
				return 0;

			if (!InnerCheckAssembly())
				return 0;

			lock (_container)
			{
				var key = _container.GetKey();

				if (key == 0)
				{
					var assembly = Assembly.GetExecutingAssembly();

					var list = new System.Collections.Generic.List<byte>();

					AssemblyName name;

					try
					{
						name = assembly.GetName();
					}
					catch
					{
						name = new AssemblyName(assembly.FullName);
					}

					var bytes = name.GetPublicKeyToken();

					// An empty token is treated like none, so only the name and the two ints feed
					// the hash.
					if (bytes != null && bytes.Length == 0)
						bytes = null;

					if (bytes != null)
						list.AddRange(bytes);

					list.AddRange(System.Text.Encoding.Unicode.GetBytes(name.Name));

					var typeInt = CalcKey(typeof(AssemblyExtensions));
					var type = PartE.Compute();

					// The bytes of the two ints are interleaved in a fixed order; changing that
					// order changes the key.
					list.Add((byte)(typeInt >> 24));
					list.Add((byte)(type >> 16));
					list.Add((byte)(typeInt >> 8));
					list.Add((byte)(type));

					list.Add((byte)(typeInt >> 16));
					list.Add((byte)(type >> 8));
					list.Add((byte)(typeInt));
					list.Add((byte)(type >> 24));

					var hashLen = list.Count;

					ulong hash = 0;

					for (var i = 0; i != hashLen; i++)
					{
						hash += list[i];
						hash += (hash << 20);
						hash ^= (hash >> 12);

						// Each input byte is cleared right after it is mixed in.
						list[i] = 0;
					}

					// Final mixing spreads the last bytes' influence across all 64 bits.
					hash += (hash << 6);
					hash ^= (hash >> 22);
					hash += (hash << 30);

					key = (long)hash;
					key ^= -7818072530739131509L;

					_container.SetKey(key);
				}

				return key;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool InnerCheckAssembly()
		{
			if (!CheckStackTrace())
				return false;

			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool CheckStackTrace()
		{
			var st = new System.Diagnostics.StackTrace();
			var sf = st.GetFrame(3);

			var method = sf == null ? null : sf.GetMethod();
			var type = method == null ? null : method.DeclaringType;

			// Rejects a frame declared on RuntimeMethodHandle or a frame with no type, then
			// requires that frame's type to belong to this assembly.
			if (type == typeof(System.RuntimeMethodHandle))
				return false;

			if (type == null)
				return false;

			if (!ReferenceEquals(type.Assembly, typeof(AssemblyExtensions).Assembly))
				return false;

			return true;
		}

		private static class CalcMix
		{
			internal static int Mix1(int a, int b)
			{
				return a ^ (b + 1703931248);
			}

			internal static int Mix2(int a, int b)
			{
				return (a - 361768493) ^ (b + 569240025);
			}

			internal static int Mix3(int a, int b)
			{
				return a ^ ((b + 1503601965) ^ (a - b));
			}
		}

		/// <summary>
		/// Uses the type's metadata token, so any change that shifts type definition tokens changes
		/// every Compute result and the key.
		/// </summary>
		private static int CalcKey(Type t)
		{
			return t.MetadataToken;
		}

		/// <summary>
		/// The Compute methods call each other without a cycle: PartE → PartB → ExtensionAttribute
		/// → PartC → PartA → PartD, and PartD uses only tokens.
		/// </summary>
		private sealed class ExtensionAttribute
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int Compute()
			{
				return CalcMix.Mix2(CalcMix.Mix2(PartC.Compute(), CalcMix.Mix1(CalcKey(typeof(ExtensionAttribute)), PartA.Compute())), CalcKey(typeof(PartB)));
			}
		}

		private sealed class PartA
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int Compute()
			{
				return CalcMix.Mix1(CalcKey(typeof(PartC)), CalcKey(typeof(PartD)) ^ CalcMix.Mix2(CalcKey(typeof(PartA)), CalcMix.Mix3(CalcKey(typeof(PartB)), PartD.Compute())));
			}
		}

		private sealed class PartB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int Compute()
			{
				return CalcMix.Mix1(CalcKey(typeof(PartB)), CalcMix.Mix3(CalcMix.Mix2(CalcKey(typeof(ExtensionAttribute)), CalcKey(typeof(PartE))), CalcMix.Mix3(CalcKey(typeof(PartC)) ^ 1988485266, ExtensionAttribute.Compute())));
			}
		}

		private sealed class PartC
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int Compute()
			{
				return CalcMix.Mix3(CalcMix.Mix1(PartA.Compute() ^ 527758446, CalcKey(typeof(PartD))), CalcMix.Mix2(CalcKey(typeof(PartE)) ^ CalcKey(typeof(PartB)), 1743922893));
			}
		}

		private sealed class PartD
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int Compute()
			{
				return CalcMix.Mix3(CalcKey(typeof(PartD)), CalcMix.Mix1(CalcKey(typeof(PartE)), CalcMix.Mix2(CalcKey(typeof(PartA)), CalcMix.Mix3(CalcKey(typeof(PartC)), CalcMix.Mix1(CalcKey(typeof(ExtensionAttribute)), CalcKey(typeof(PartB)))))));
			}
		}

		/// <summary>
		/// Holds the cached key only in encoded form, split into two ints.
		/// </summary>
		private sealed class Container
		{
			private int _part1;
			private int _part2;

			internal Container()
			{
				SetKey(0);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal long GetKey()
			{
				// Failed checks return a fixed non-zero value instead of the stored key.
				if (!ReferenceEquals(Assembly.GetCallingAssembly(), typeof(Container).Assembly))
					return 0x2CA7F0;

				if (!AssemblyExtensions.InnerCheckAssembly())
					return 0x2CA7F0;

				var arg = new int[4];

				arg[3] = 0x44444444;
				arg[1] = 0x22222222;
				arg[2] = 0x33333333;
				arg[0] = 0x11111111;

				var y = _part1;
				var z = _part2;
				var dw1 = unchecked((int)0x9E3779B9);
				var dw2 = unchecked((int)0xC6EF3720);

				// The start value equals 32 times the step, wrapped to 32 bits, and each round
				// undoes SetKey's rounds in reverse order. As a result, GetKey returns exactly the
				// value last given to SetKey.
				for (var i = 0; i != 0x20; i++)
				{
					z -= ((y << 4) ^ (y >> 5)) + y ^ dw2 + arg[(dw2 >> 11) & 0x3];
					dw2 -= dw1;
					y -= ((z << 4) ^ (z >> 5)) + z ^ dw2 + arg[dw2 & 0x3];
				}

				for (var i = 0; i != 0x4; i++)
					arg[i] = 0;

				var key = ((ulong)z << 32);
				key |= unchecked((uint)y);
				return (long)key;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SetKey(long key)
			{
				// When the checks fail, SetKey returns without storing anything, so the previous
				// value stays.
				if (!ReferenceEquals(Assembly.GetCallingAssembly(), typeof(Container).Assembly))
					return;

				if (!AssemblyExtensions.InnerCheckAssembly())
					return;

				var arg = new int[4];

				arg[1] = 0x22222222;
				arg[0] = 0x11111111;
				arg[2] = 0x33333333;
				arg[3] = 0x44444444;

				var d = unchecked((int)0x9E3779B9);
				var x = (int)key;
				var y = (int)(key >> 32);
				var dw1 = 0;

				for (var i = 0; i != 0x20; i++)
				{
					x += ((y << 4) ^ (y >> 5)) + y ^ dw1 + arg[dw1 & 3];
					dw1 += d;
					y += ((x << 4) ^ (x >> 5)) + x ^ dw1 + arg[(dw1 >> 11) & 3];
				}

				// Clears the round key words before storing the encoded halves.
				for (var i = 0; i != 0x4; i++)
					arg[i] = 0;

				_part1 = x;
				_part2 = y;
			}
		}

		private sealed class PartE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int Compute()
			{
				return CalcMix.Mix3(CalcMix.Mix2(CalcKey(typeof(PartA)), CalcMix.Mix3(CalcKey(typeof(PartE)), CalcKey(typeof(ExtensionAttribute)))), PartB.Compute());
			}
		}
	}
}
