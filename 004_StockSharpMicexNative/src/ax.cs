/*
 * Returns strings decoded from a resource embedded in this assembly, looked up by integer id and
 * cached by id. The static constructor inspects the frame that triggers type initialisation,
 * records a caller kind and seeds keyBase. The first cache miss in gu opens the resource, reads
 * its key header and turns keyBase, al.ea and an ah.ai sequence into storedKey. Each lookup then
 * seeks to an id-derived offset, follows any redirect entries, unmasks the payload with c.bp and
 * the public key token, decompresses it and builds the string. All static state is read and
 * written under the cache lock, and the reader is released once the cache reaches a fixed size.
 */
#pragma warning disable 1570, 1584, 1591

using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

internal static class ax
{
    /// <summary>
    /// Bit flags combined with |= in the static constructor; gu masks callerKind and forces state
    /// to a fixed value when none of the masked flags is set.
    /// </summary>
    [Flags]
    private enum CallerKind
    {
        NoCaller = 1,
        ForeignAssembly = 2,
        RuntimeMethodHandle = 4,
        OwnAssembly = 16
    }

    /// <summary>
    /// Entry key length used when the resource has no shared key; -1 means each entry carries its
    /// own length prefix.
    /// </summary>
    static short keyLength;

    static ResourceReader reader;
    static byte[] sharedKey;
    static CallerKind callerKind;
    static int keyBase;
    static byte[] publicKeyToken;
    /// <summary>
    /// Key derived once when the reader is opened; later misses reuse it instead of re-deriving.
    /// </summary>
    static int storedKey;

    /// <summary>
    /// Also the lock object for gu, so every other static field is touched only while it is held.
    /// </summary>
    static StringCache cache;

    /// <summary>
    /// Built up from caller checks in gu; its final value picks between normal decoding and fixed
    /// outputs further down.
    /// </summary>
    static int state;

    /// <summary>
    /// StackTrace(1) skips this constructor's own frame, so GetFrame(0) is the code whose access
    /// triggered type initialisation. Each caller kind XORs a different constant into hash, which
    /// lands in keyBase and so changes the key gu derives.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static ax()
    {
        int seed = 1606930513;
        int offset = -1275246615 + seed;
        cache = new StringCache(1938615135 - seed - offset);

        int depth = 1;
        var trace = new StackTrace(depth, false);
        depth--;
        var frame = trace.GetFrame(depth);
        var hash = -~-~-~~-~(seed ^ -875403834 ^ offset) ^ -~~-~-~-~(seed + 2042149262 + offset);

        var method = frame == null ? null : frame.GetMethod();
        if (frame != null)
        {
            hash ^= -~-~~-(-~~(seed ^ -1589327766 ^ offset));
        }

        var callerType = method == null ? null : method.DeclaringType;
        if (callerType == typeof(RuntimeMethodHandle))
        {
            callerKind |= CallerKind.RuntimeMethodHandle;
            hash ^= 1275247422 - seed + offset + depth;
        }
        else if (callerType == null)
        {
            callerKind |= CallerKind.NoCaller;
            hash ^= ~-(-~~-~-~-~((seed ^ 1275287505) - offset));
        }
        else if (callerType.Assembly != typeof(ax).Assembly)
        {
            callerKind = CallerKind.ForeignAssembly | callerKind;
            hash ^= -651715966 + seed ^ offset;
        }
        else
        {
            callerKind |= CallerKind.OwnAssembly;
            hash ^= -~-~~-(-~~((seed ^ 1275292166) - offset)) - depth;
        }

        // keyBase starts at zero, so this stores hash; gu reads it exactly once and clears it.
        keyBase += hash;
    }

    /// <summary>
    /// LZ-style decoder that fills target completely from source starting at index. Before every
    /// eight items a flag byte is read. A set bit means a two-byte back-reference and a clear bit
    /// means one literal byte.
    /// </summary>
    static void Decompress(byte[] source, int index, byte[] target)
    {
        var written = 0;
        var flags = 0;
        var mask = 128;
        var length = target.Length;

        while (written < length)
        {
            // mask starts at 128, so the first shift gives 256 and the flag byte is read before
            // any item.
            if ((mask <<= 1) == 256)
            {
                mask = 1;
                flags = source[index++];
            }
            if ((flags & mask) != 0)
            {
                // The top six bits of the first byte plus 3 give the length (3 to 66), and the low
                // ten bits of the pair give the distance. Bytes 0x0C 0x05 give count 3+3=6 and
                // distance 0x0C05 & 1023 = 5, so six bytes are copied starting five bytes back.
                var count = (source[index] >> 2) + 3;
                var distance = ((source[index] << 8) | source[index + 1]) & 1023;
                index += 2;

                var from = written - distance;
                // A reference before the start of the output ends decoding, leaving the rest of
                // target zero.
                if (from < 0)
                {
                    return;
                }

                // Copying byte by byte lets a run overlap its own output, so a short pattern can
                // repeat; the copy also stops at the end of target.
                while (--count >= 0 && written < length)
                {
                    target[written++] = target[from++];
                }
            }
            else
            {
                target[written++] = source[index++];
            }
        }
    }

    /// <summary>
    /// Returns the string for id. It checks the cache first and reads and decodes the resource
    /// entry on a miss. Strings whose entries lack the skip flag are interned and cached.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string gu(int id)
    {
        string result;
        int seed = 650344326;
        int offset = seed + -1804173906;
        StringCache syncRoot;
        Monitor.Enter(syncRoot = cache);
        try
        {
            int header;
            byte[] entryKey;

            // Repeats only when an entry turns out to be a redirect; id is then replaced and the
            // cache is checked again for the new id.
            while (true)
            {
                result = cache.Get(id);
                if (result != null)
                {
                    return result;
                }

                int key;
                // Runs on the first miss and again after the reader has been released at the size
                // threshold; otherwise the stored key is reused.
                if (reader == null)
                {
                    var executing = Assembly.GetExecutingAssembly();
                    var calling = Assembly.GetCallingAssembly();
                    state |= (seed ^ 1646127816) + offset;
                    var resourceAssembly = executing;

                    // The resource name is assembled from the 16-bit halves of computed ints
                    // rather than held as a literal.
                    var name = new StringBuilder();
                    var part = seed + -1267163728 - offset;
                    name.Append((char)(part >> 16)).Append((char)part);
                    part = (seed ^ 1108106578) + offset;
                    name.Append((char)part).Append((char)(part >> 16));
                    part = 1953389996 + seed ^ offset;
                    name.Append((char)(part >> 16)).Append((char)part);
                    part = (-41721168 ^ seed) - offset;
                    name.Append((char)(part >> 16)).Append((char)part);
                    part = -1040102214 - seed ^ offset;
                    name.Append((char)(part >> 16)).Append((char)part);
                    part = seed + 503493449 + offset;
                    name.Append((char)part);

                    var stream = resourceAssembly.GetManifestResourceStream(name.ToString());

                    // Repeats the constructor's caller inspection for the caller of gu and folds
                    // each outcome into state.
                    var depth = 1;
                    var trace = new StackTrace(depth, false);
                    state ^= (seed ^ -1644594692) - offset | depth;
                    depth--;
                    var frame = trace.GetFrame(depth);
                    var method = frame == null ? null : frame.GetMethod();
                    state ^= depth + (-1804173778 + seed ^ offset);
                    var callerType = method == null ? null : method.DeclaringType;
                    if (frame == null)
                    {
                        state ^= 1804393221 - seed + offset;
                    }

                    var suspicious = callerType == typeof(RuntimeMethodHandle);
                    state ^= seed + -1804173810 ^ offset;
                    if (!suspicious)
                    {
                        suspicious = callerType == null;
                        if (suspicious)
                        {
                            state ^= 1804393189 - seed + offset;
                        }
                    }

                    // trace was just constructed and is never null, so this toggles bit 5 of state
                    // exactly when the caller frame is missing or declared by RuntimeMethodHandle.
                    if (suspicious == !(trace == null))
                    {
                        state = 32 ^ state;
                    }

                    state ^= (seed ^ -1644594916) - offset | 1 + depth;

                    reader = new ResourceReader(stream);
                    // The first masked Int16 is the shared key length; zero means there is no
                    // shared key and the next Int16 gives keyLength instead.
                    var sharedKeyLength = (short)(reader.ReadInt16() ^ (short)(-~-~~-(-~~(seed + 503503511 + offset))));
                    if (sharedKeyLength == 0)
                    {
                        keyLength = (short)(reader.ReadInt16() ^ (short)(-~~-(-~~-~-~(-503510922 - seed - offset))));
                    }
                    else
                    {
                        sharedKey = reader.ReadBytes(sharedKeyLength);
                    }

                    // From here on the public key token is taken from this executing assembly.
                    calling = executing;

                    AssemblyName assemblyName;
                    // If GetName throws, the name is rebuilt by parsing FullName.
                    try
                    {
                        assemblyName = calling.GetName();
                    }
                    catch
                    {
                        assemblyName = new AssemblyName(calling.FullName);
                    }

                    publicKeyToken = assemblyName.GetPublicKeyToken();
                    // An empty token is treated as absent, so the token mask below depends only on
                    // null.
                    if (publicKeyToken != null && publicKeyToken.Length == 0)
                    {
                        publicKeyToken = null;
                    }

                    // keyBase is consumed here and cleared, so a later reopening starts from zero.
                    key = keyBase;
                    keyBase = 0;

                    long ticks = al.ea();
                    key ^= (int)ticks;
                    key ^= (seed ^ 2021545385) + offset;
                    var mixed = key;
                    var accumulator = 0;

                    // Each item of the ah.ai sequence, seeded with mixed through dl, is folded
                    // into mixed with a running accumulator. The finally calls the enumerator's
                    // last method even if iteration throws.
                    var sequence = new ah.ai(1804173904 - seed | offset);
                    sequence.dl = mixed;

                    var enumerator = ((ag<int>)sequence).__n06973965b8f814a9d84d14a7();
                    try
                    {
                        while (enumerator.__ncd81be4bbf8f85bf46ba0e3b())
                        {
                            var item = enumerator.__n095e888e779988a629842f7e();
                            mixed ^= item + accumulator;
                            accumulator += mixed >> 3;
                        }
                    }
                    finally
                    {
                        if (enumerator != null)
                        {
                            enumerator.__n29091328ccc6bb1c170a66b6();
                        }
                    }

                    var checksum = mixed ^ (-1296678261 + seed ^ offset);
                    key ^= -502770196 - seed - offset + -~~-(-~-~~((1644527133 ^ seed) + offset));

                    // The folded checksum is scaled, reduced modulo a constant and added to key to
                    // give storedKey.
                    var adjustment = ((seed ^ -1644593561) - offset) * checksum % (531226931 + seed + offset);

                    key ^= -~~-~-(-~-~~(-1232361094 - seed - offset));

                    key += adjustment;

                    storedKey = key;

                    state = state & (seed ^ 1912962488) + offset ^ -503478466 - seed - offset;

                    // A callerKind with none of the masked bits set overrides state with a fixed
                    // value.
                    if (((int)callerKind & ~-~-~-(-~~-~(seed + 503485266 ^ offset))) == 0)
                    {
                        state = 1804217868 - seed + offset;
                    }
                }
                else
                {
                    key = storedKey;
                }

                // With this state, a fixed three-character string ending its middle in '0' is
                // returned without reading the resource or caching anything.
                if (state == (-1644570776 ^ seed) - offset)
                {
                    var chars = new char[3];
                    chars[0] = (char)(1804173994 - seed + offset);
                    chars[1] = '0';
                    chars[2] = (char)(seed + -1804173818 - offset);
                    return new string(chars);
                }

                // The stream offset depends on both id and key, so each id maps to its own entry
                // position only under the derived key.
                var position = id ^ (1767369281 ^ seed) + offset ^ key;
                position ^= seed + 2060409632 ^ offset;
                reader.BaseStream().Position = position;

                // The entry key is either the shared key or per-entry bytes. A per-entry length is
                // the fixed keyLength or, when that is -1, a prefix XORed with the position.
                if (sharedKey != null)
                {
                    entryKey = sharedKey;
                }
                else
                {
                    short length;
                    if (keyLength == -1)
                    {
                        length = (short)(reader.ReadInt16() ^ (-1644593356 ^ seed) - offset ^ position);
                    }
                    else
                    {
                        length = keyLength;
                    }

                    if (length == 0)
                    {
                        entryKey = null;
                    }
                    else
                    {
                        entryKey = reader.ReadBytes(length);
                        for (var i = 0; i != entryKey.Length; i++)
                        {
                            // Byte i is XORed with byte (i & 3) of storedKey, counted from the low
                            // end; for i = 5 the shift is 8, which selects the second-lowest byte.
                            entryKey[i] ^= (byte)(storedKey >> ((i & 3) << 3));
                        }
                    }
                }

                // The header is unmasked with position and key. One fixed value marks a redirect;
                // any other value holds the flags and payload length.
                header = reader.ReadInt32() ^ position ^ -~-~~-(-~~-~(845004467 - seed ^ offset)) ^ key;

                if (header != (503485252 + seed | offset)) break;

                var redirect = reader.ReadBytes(4);

                id = seed ^ -760819883 ^ offset ^ key;

                // The four redirect bytes form an int with redirect[2] lowest, then [0], [3] and
                // [1] highest, which is XORed with the negated key-derived id.
                id = (redirect[2] | redirect[3] << 16 | redirect[0] << 8 | redirect[1] << 24) ^ -id;
            }

            // Three header bits select decompression, single-byte text and skipping interning, and
            // the mask below leaves only the payload length.
            var compressed = (header & (seed + 343309742 ^ offset)) != 0;

            var singleByte = (header & -1953922478 - seed + offset) != 0;

            var skipIntern = (header & (seed ^ -570785102) - offset) != 0;

            header &= seed + 771920709 + offset;

            // entryKey may be null here when the entry declared a zero key length.
            var data = c.bp(entryKey, reader.ReadBytes(header));

            // Runs when token presence differs from the test state != fixed value. Each byte is
            // XORed with token[i & 7] rotated left by 3, so 0xA1 becomes 0x0D.
            if ((publicKeyToken != null) != (state != (seed ^ -1646130636 ^ offset)))
            {
                for (var i = 0; i < header; i++)
                {
                    var tokenByte = publicKeyToken[i & 7];
                    tokenByte = (byte)((tokenByte << 3) | (tokenByte >> 5));
                    data[i] = (byte)(data[i] ^ tokenByte);
                }
            }

            var check = state - 12;

            byte[] text;
            int textLength;
            if (!compressed)
            {
                text = data;

                textLength = header;
            }
            else
            {
                // A compressed payload starts with its decoded length in byte order 2,0,3,1 from
                // low to high, so bytes 00 00 10 00 give 16. Decompress then starts reading after
                // those four bytes.
                textLength = data[2] | data[0] << 16 | data[3] << 8 | data[1] << 24;

                text = new byte[textLength];
                Decompress(data, 4, text);
            }

            // The single-byte form widens each byte to a char, but only when its flag is set and
            // the state check matches; otherwise the bytes are read as UTF-16 little-endian.
            if (singleByte && check == -501877452 - seed - offset)
            {
                var chars = new char[textLength];

                for (var i = 0; i < textLength; i++)
                {
                    chars[i] = (char)text[i];
                }

                result = new string(chars);
            }
            else
            {
                result = Encoding.Unicode.GetString(text, 0, text.Length);
            }

            check += (seed ^ -1644526899 ^ offset) + (check & 3) << 5;

            // If the mixed check does not reach the expected value, the decoded text is replaced
            // by a number formatted with a one-character format string.
            if (check != 1805785836 - seed + offset)
            {
                var number = header + id ^ (seed ^ -1644902198 ^ offset) ^ check & 503486547 + seed + offset;

                var format = new StringBuilder();
                var formatChar = (seed ^ -1644527094) - offset;
                format.Append((char)(byte)formatChar);

                result = number.ToString(format.ToString());
            }

            // Flagged entries are neither interned nor cached, so they are decoded again on every
            // call.
            if (!skipIntern)
            {
                result = string.Intern(result);

                cache.Add(id, result);

                // Reaching a fixed cache size closes the stream and drops the key material; any
                // later miss reopens the resource.
                if (cache.Count() == seed + 503485978 + offset)
                {
                    reader.Close();
                    reader = null;

                    publicKeyToken = null;
                    sharedKey = null;
                }
            }

            return result;
        }
        finally
        {
            Monitor.Exit(syncRoot);
        }
    }

    /// <summary>
    /// Little-endian reader over the resource stream. Fill throws EndOfStreamException on a short
    /// read, while ReadBytes returns fewer bytes than asked at the end of the stream.
    /// </summary>
    private sealed class ResourceReader
    {
        private Stream stream;
        private byte[] buffer;

        public ResourceReader(Stream stream)
        {
            this.stream = stream;
            buffer = new byte[4];
        }

        public Stream BaseStream()
        {
            return stream;
        }

        public short ReadInt16()
        {
            Fill(2);
            // buffer[0] is the low byte, so bytes 0x34 0x12 read as 0x1234.
            return (short)(buffer[0] | (buffer[1] << 8));
        }

        public int ReadInt32()
        {
            Fill(4);
            return buffer[0] | (buffer[1] << 8) | (buffer[2] << 16) | (buffer[3] << 24);
        }

        private void ThrowEndOfStream()
        {
            throw new EndOfStreamException();
        }

        private void Fill(int count)
        {
            var read = 0;
            var chunk = 0;

            if (count == 1)
            {
                chunk = stream.ReadByte();
                if (chunk == -1)
                {
                    ThrowEndOfStream();
                }

                buffer[0] = (byte)chunk;

                return;
            }

            do
            {
                chunk = stream.Read(buffer, read, count - read);

                if (chunk == 0)
                {
                    ThrowEndOfStream();
                }

                read += chunk;
            } while (read < count);
        }

        public void Close()
        {
            var current = stream;
            // The stream is cleared before it is closed, and buffer is nulled too, so any later
            // read on this instance fails.
            stream = null;

            if (current != null)
            {
                current.Close();
            }

            buffer = null;
        }

        public byte[] ReadBytes(int count)
        {
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            var bytes = new byte[count];
            var read = 0;

            do
            {
                // count is the number of bytes still missing and read is the offset, so each call
                // fills only the rest of the array.
                var chunk = stream.Read(bytes, read, count);
                if (chunk == 0)
                {
                    break;
                }

                read += chunk;
                count -= chunk;
            } while (count > 0);

            if (read != bytes.Length)
            {
                var trimmed = new byte[read];
                Buffer.BlockCopy(bytes, 0, trimmed, 0, read);
                bytes = trimmed;
            }

            return bytes;
        }
    }

    /// <summary>
    /// Open-addressing table with linear probing. Its size is a power of two and the home slot is
    /// id &amp; (size - 1). A null Value marks an empty slot, and the table doubles once more than
    /// half its slots are used.
    /// </summary>
    internal sealed class StringCache
    {
        private Entry[] entries;
        private int count;

        public StringCache()
        {
            entries = new Entry[16];
        }

        /// <summary>
        /// Size is the smallest power of two of at least 16 that is not below twice the capacity,
        /// so 10 gives 32. A shift that overflows the size falls back to 16.
        /// </summary>
        public StringCache(int capacity)
        {
            int size = 16;
            capacity <<= 1;
            for (; size < capacity && size > 0; size <<= 1)
            {
            }

            if (size < 0)
            {
                size = 16;
            }

            entries = new Entry[size];
        }

        public int Count()
        {
            return count;
        }

        private void Grow()
        {
            var oldEntries = entries;
            var oldLength = oldEntries.Length;
            var newLength = oldLength * 2;

            // If doubling overflows, the table is kept as it is.
            if (newLength <= 0)
            {
                return;
            }

            var newEntries = new Entry[newLength];
            var newCount = 0;

            for (var i = 0; i < oldLength; i++)
            {
                var value = oldEntries[i].Value;
                if (value != null)
                {
                    var id = oldEntries[i].Id;
                    // Entries are reinserted at their home slot in the new size, because the slot
                    // depends on the table length.
                    var slot = id & newLength - 1;
                    while (true)
                    {
                        if (newEntries[slot].Value == null)
                        {
                            newEntries[slot].Value = value;
                            newEntries[slot].Id = id;
                            newCount++;
                            break;
                        }

                        slot++;
                        if (slot >= newLength)
                        {
                            slot = 0;
                        }
                    }
                }
            }

            entries = newEntries;
            count = newCount;
        }

        /// <summary>
        /// Probing stops at a matching id or an empty slot. Growth at half load leaves empty slots
        /// so the probe can end, and an empty slot's default Id of 0 only ever yields null.
        /// </summary>
        public string Get(int id)
        {
            var table = entries;
            var length = table.Length;
            var slot = id & length - 1;

            string value = null;

            while (true)
            {
                if (table[slot].Id == id)
                {
                    value = table[slot].Value;
                    break;
                }

                if (table[slot].Value == null)
                {
                    break;
                }

                slot++;
                if (slot >= length)
                {
                    slot = 0;
                }
            }

            return value;
        }

        /// <summary>
        /// An existing id gets its value overwritten without changing count. A 16-slot table has
        /// limit 8, so the ninth distinct id grows it to 32.
        /// </summary>
        public void Add(int id, string value)
        {
            var table = entries;
            var length = table.Length;
            var limit = length >> 1;
            var slot = id & length - 1;

            while (true)
            {
                var slotId = table[slot].Id;
                var isEmpty = table[slot].Value == null;

                if (slotId == id || isEmpty)
                {
                    table[slot].Value = value;

                    if (isEmpty)
                    {
                        table[slot].Id = id;
                        count++;
                        if (count > limit)
                        {
                            Grow();
                        }
                    }

                    return;
                }

                slot++;
                if (slot >= length)
                {
                    slot = 0;
                }
            }
        }

        internal struct Entry
        {
            /// <summary>
            /// Only meaningful while Value is non-null.
            /// </summary>
            public int Id;
            public string Value;
        }
    }
}
