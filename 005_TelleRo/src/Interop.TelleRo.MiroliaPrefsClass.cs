/*
 * Declares two interop types: WebData2, a struct of three BSTR strings laid out in a fixed order
 * for native code, and MiroliaPrefsClass, a ComImport class whose members all run inside the COM
 * object the runtime creates for it. The class keeps no managed state. Every call crosses to the
 * component, a failing HRESULT surfaces as an exception instead of a return value, and strings
 * become BSTRs and back for each call. Most members are indexed getters keyed by enumSecurityType
 * or by a market-name string, next to parallel name-management sets for watchlists, baskets, FX
 * boards and charts. Events from the component reach managed handlers through
 * IMiroliaPrefsEvents_Event, which ComSourceInterfaces wires to IMiroliaPrefsEvents.
 */
namespace TelleRo
{
    /// <summary>
    /// Sequential layout with Pack=4 must match the native definition field for field. Reordering,
    /// adding or removing fields, or changing the packing shifts the offsets the native side reads.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [global::System.Runtime.InteropServices.GuidAttribute("E873BCF4-FA47-4036-92FC-53D85CAB0628")]
    public struct WebData2
    {
        
        /// <summary>
        /// Each BStr field is marshalled as a pointer to a length-prefixed wide string, so it takes
        /// one pointer slot in the layout whatever the text length. A null string goes across as a
        /// null BSTR, not as an empty one.
        /// </summary>
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string ParentCaption;
        
        /// <summary>
        /// Caption is the second field, so it sits right after ParentCaption's pointer. Pointers
        /// are never wider than the pack, so no padding appears. In a 32-bit process the offsets
        /// are 0, 4 and 8, giving a 12-byte struct. In a 64-bit process they are 0, 8 and 16,
        /// giving 24 bytes. Marshal.SizeOf reports whichever applies to the running process.
        /// </summary>
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Caption;
        
        /// <summary>
        /// URL is the last field. When the struct is marshalled to native memory, each non-null
        /// string is copied into a newly allocated BSTR. Those BSTRs belong to whoever receives the
        /// memory and must be freed there, or through Marshal.DestroyStructure when the managed
        /// side did the StructureToPtr itself.
        /// </summary>
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string URL;
    }
    
    /// <summary>
    /// ComImport means the runtime creates the COM object behind this class. Every member body is
    /// supplied by interop, which is why the methods are extern and carry no code.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("D511D37B-6A4D-41BB-8F8E-BED0D2141BEC")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("TelleRo.IMiroliaPrefsEvents\0\0")]
    public partial class MiroliaPrefsClass : IMiroliaPrefs, MiroliaPrefs, IMiroliaPrefsEvents_Event
    {
        
        /// <summary>
        /// InternalCall with extern is the required shape for members of a ComImport class. Adding
        /// a managed body here is rejected at load time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void ShowPropertySheet([global::System.Runtime.InteropServices.InAttribute()] enumPrefsPage page);
        
        /// <summary>
        /// Both flags cross as VARIANT_BOOL, the COM default for bool on these methods, so true
        /// goes out as -1 and any non-zero value returned reads back as true. The bool result is
        /// the component's retval. A failing HRESULT raises a COMException rather than returning
        /// false, so callers need to handle both outcomes. InAttribute on bSave alone changes
        /// nothing for a by-value bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern bool Serialize([global::System.Runtime.InteropServices.InAttribute()] bool bSave, bool bBlock);
        
        /// <summary>
        /// Both names are converted to temporary BSTRs that are freed once the call returns. Both
        /// parameters are plain strings, so swapping old and new still compiles and renames the
        /// wrong way round. Only the first carries InAttribute, but a by-value string is in-only
        /// anyway, so both marshal the same way.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void RenameWatchlist([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrOldName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNewName);
        
        /// <summary>
        /// AddMonitoredMMID, IsMonitoredMMID and RemoveMonitoredMMID form one set keyed by the same
        /// MMID string. Nothing on this side normalises the text, so any matching between
        /// differently cased or spaced strings is up to the component. A null argument is sent as a
        /// null BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void AddMonitoredMMID([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMMID);
        
        /// <summary>
        /// The component's VARIANT_BOOL answer is converted to a managed bool. It holds only at the
        /// moment of the call: an add or remove made between this check and the caller's next step
        /// can change it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern bool IsMonitoredMMID([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMMID);
        
        /// <summary>
        /// Nothing is returned, so removing an MMID that was never added gives no signal here. The
        /// only exception is a failing HRESULT from the component, which surfaces as an exception.
        /// Call IsMonitoredMMID first when the outcome matters.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void RemoveMonitoredMMID([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMMID);
        
        /// <summary>
        /// A check-before-create helper. Its result reflects the state at the time of the call, so
        /// a rename or remove between validating and using the name can make the answer stale.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern bool ValidateNewWatchName([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// This is a void removal by name. Any list previously read from GetWatchlistNames still
        /// holds the removed name, so cached name lists must be read again after this call.
        /// IsCurrentWatchlist can be asked beforehand whether the name is the current one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void RemoveWatchlist([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// SpecialName together with the get_ prefix marks this as an indexed property getter. C#
        /// cannot declare parameterised properties, so each accessor appears as a plain method that
        /// takes the index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IFontDisp")]
        public virtual extern stdole.IFontDisp get_Font([global::System.Runtime.InteropServices.InAttribute()] enumFonts index);
        
        /// <summary>
        /// Like the other accessors keyed by enumSecurityType, this returns a separate setting per
        /// security type. The enum value is marshalled as its underlying integer, so a value
        /// outside the declared members still reaches the component unchecked.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern int get_ReserveShowQty([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// A double step size per security type. The value is returned as stored, so callers doing
        /// price arithmetic should expect binary floating-point rounding, for example 0.01 stepped
        /// ten times not landing exactly on 0.1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern double get_SpinPrice([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// SpinQty is an int setting per security type and is read separately from its one-click
        /// counterpart, get_OneClickSpinQty. The int crosses as a 32-bit signed value, so the
        /// managed type allows -2,147,483,648 to 2,147,483,647 even though the component defines
        /// which values it actually returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern int get_SpinQty([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// Each call goes back to the component; nothing is cached here. A value changed elsewhere,
        /// for example through the sheet opened by ShowPropertySheet, shows up on the next read
        /// without any refresh step.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern int get_DefaultQty([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// This setting is keyed by a market name string rather than by enumSecurityType. An
        /// unknown or null market name is passed straight to the component, whose response this
        /// declaration does not define.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern int get_TimeInForce([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMarket);
        
        /// <summary>
        /// Both the market key and the result are BSTRs. The argument is allocated for the call and
        /// freed after it. The returned BSTR is copied into a managed string and then freed by the
        /// marshaller, so the caller owns only the managed copy. A null result comes back as null
        /// and must be checked before string methods are used on it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(28)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_OrderRoute([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMarket);
        
        /// <summary>
        /// ClosingRoute has the same market key and string shape as OrderRoute but is a separate
        /// dispatch call. Reading one never yields the other, and nothing here ties the two values
        /// together for a market.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(29)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ClosingRoute([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMarket);
        
        /// <summary>
        /// PriceMacro and PriceMicro are two separate per-type increments read independently.
        /// Nothing in this declaration ties one to the other.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern double get_PriceMacro([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// PriceMicro is returned as an 8-byte double, straight from the component. Comparing it
        /// with PriceMacro or with computed prices needs a tolerance rather than ==, for the
        /// rounding reason given at SpinPrice.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern double get_PriceMicro([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// TrailingFixed, TrailingPercent, TrailingPercentATR and TrailingFormat are separate calls
        /// for one security type. Every one of them returns a value whatever the format code says,
        /// and no link between them is enforced on this side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(45)]
        public virtual extern double get_TrailingFixed([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// The percentage comes back as a raw double in the component's own scale. Nothing here
        /// says whether 5 or 0.05 stands for five percent, so confirm the scale against a known
        /// setting before using it in arithmetic.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(46)]
        public virtual extern double get_TrailingPercent([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// Returned as a raw int rather than an enum. Its meaning is defined by the component, so
        /// comparisons in managed code must use the component's numeric values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(47)]
        public virtual extern int get_TrailingFormat([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// TTOUpperPercent starts the TTO group. Upper, lower, target and stop each have a percent
        /// and a fixed amount, plus ATR variants further down, and TTOFormat supplies the int code
        /// that goes with them. Every value is its own dispatch call, found by its identifier.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(54)]
        public virtual extern double get_TTOUpperPercent([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// TTOLowerPercent is read independently of TTOUpperPercent. Nothing on this side compares
        /// the two or checks that they make sense as a pair for the same security type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(55)]
        public virtual extern double get_TTOLowerPercent([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// TTOUpperFixed is a fixed amount as a double, in the component's units. It sits on
        /// identifier 56, beside the percent pair, and is read with the same enumSecurityType key
        /// as the rest of the group.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(56)]
        public virtual extern double get_TTOUpperFixed([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// TTOLowerFixed mirrors TTOUpperFixed on identifier 57. Its value is returned even when
        /// the format code for this type points at a percent or ATR form.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(57)]
        public virtual extern double get_TTOLowerFixed([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// Target and stop percent sit on identifiers 58 and 59, while their fixed counterparts are
        /// on 80 and 79 further down. Late-bound callers find members only by these numbers, so
        /// changing a number breaks them even if the name stays the same.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(58)]
        public virtual extern double get_TTOTargetPercent([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// TTOStopPercent pairs with TTOStopFixed and TTOStopPercentATR below. All three forms are
        /// returned for every security type, and choosing among them is left to the caller together
        /// with TTOFormat.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(59)]
        public virtual extern double get_TTOStopPercent([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// The names arrive as a single BSTR rather than an array. Callers must split it
        /// themselves, and the separator is decided by the component.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(75)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetWatchlistNames();
        
        /// <summary>
        /// The comparison with the component's current selection, including any case or whitespace
        /// rule, happens inside the component. A true answer is tied to the name as it stood at the
        /// call, so a rename done afterward makes the old name stop matching.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(76)]
        public virtual extern bool IsCurrentWatchlist([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Keyed by market name like TimeInForce and OrderRoute. The int returned is a raw
        /// component code, not a managed enum.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(77)]
        public virtual extern int get_OrderType([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMarket);
        
        /// <summary>
        /// TTOFormat is a raw int code for the TTO settings, keyed by security type like
        /// TrailingFormat. The component defines the codes, so any switch over the value needs a
        /// default branch for codes it does not handle.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(78)]
        public virtual extern int get_TTOFormat([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// Identifier 79 places stop-fixed before target-fixed at 80, the reverse of the percent
        /// pair at 58 and 59. Calling through this class by name makes the order irrelevant, but
        /// hand-written late-bound code must use the right number.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(79)]
        public virtual extern double get_TTOStopFixed([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// TTOTargetFixed is a fixed amount in the component's units. When target and stop are used
        /// together for one security type, read them back to back, because each read is separate
        /// and preferences can change between reads.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(80)]
        public virtual extern double get_TTOTargetFixed([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// QuantityWarning is an int setting per security type. OneClickQuantityWarning is a
        /// separate value. Nothing here compares an order quantity against either one; any such
        /// check belongs to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(81)]
        public virtual extern int get_QuantityWarning([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// Same single-string shape as GetWatchlistNames. Basket names come back joined in one
        /// BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(87)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetBasketNames();
        
        /// <summary>
        /// This is the basket counterpart of IsCurrentWatchlist. It takes a basket name only, and
        /// passing a watchlist or board name is not rejected on this side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(88)]
        public virtual extern bool IsCurrentBasket([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Both arguments are plain strings, so swapped old and new names compile and rename the
        /// wrong entry. Each becomes a temporary BSTR that is freed after the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(89)]
        public virtual extern void RenameBasket([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrOldName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNewName);
        
        /// <summary>
        /// RemoveBasket returns nothing. A name held in an earlier GetBasketNames result stays in
        /// that string after removal, so reread the list before showing it again.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(90)]
        public virtual extern void RemoveBasket([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// This is the basket counterpart of ValidateNewWatchName, with the same point-in-time
        /// limit. A name accepted here can still clash if another basket takes it before it is
        /// used.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(93)]
        public virtual extern bool ValidateNewBasketName([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// The board operations (rename, validate, remove, list, is-current) mirror the watchlist
        /// and basket sets but use their own dispatch identifiers. Mixing up the name spaces is not
        /// detected here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(95)]
        public virtual extern void RenameFXBoard([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrOldName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNewName);
        
        /// <summary>
        /// ValidateNewFXBoard has the same shape as the other validators despite lacking the Name
        /// suffix. It takes the proposed board name and returns the component's answer as a bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(96)]
        public virtual extern bool ValidateNewFXBoard([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Removal by board name returns nothing, and a failing HRESULT surfaces as an exception. A
        /// name not on the board list gives no other signal here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(97)]
        public virtual extern void RemoveFXBoard([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Board names come back joined in one BSTR, like the watchlist and basket lists.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(98)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetFXBoardNames();
        
        /// <summary>
        /// IsCurrentFXBoard answers only for the board name space. A true result can go stale after
        /// RenameFXBoard or RemoveFXBoard.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(99)]
        public virtual extern bool IsCurrentFXBoard([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Indexed by a plain int rather than an enum, so no range is enforced on this side. An
        /// out-of-range index goes straight to the component.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(100)]
        public virtual extern double get_FXSpreadLimit([global::System.Runtime.InteropServices.InAttribute()] int index);
        
        /// <summary>
        /// Charts have remove, rename and validate here but no name-listing method in this class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(115)]
        public virtual extern void RemoveChart([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// RenameChart takes old then new, like the other rename methods. Both are strings, so the
        /// compiler cannot catch the two arguments being passed in the wrong order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(116)]
        public virtual extern void RenameChart([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrOldName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNewName);
        
        /// <summary>
        /// ValidateNewChart works like the other validators. Because charts have no name-listing
        /// call here, this and the component's own checks are the only way to learn about name
        /// clashes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(117)]
        public virtual extern bool ValidateNewChart([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// The getter and setter share dispatch identifier 123, as a COM property get/put pair
        /// does. Splitting them onto different identifiers would break late-bound property access.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(123)]
        [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        public virtual extern uint get_AccountAliasColor([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bsAcctName);
        
        /// <summary>
        /// Writing a colour for an account name is a property put. The setter's colour parameter
        /// takes the same 0x00BBGGRR layout the getter returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(123)]
        public virtual extern void set_AccountAliasColor([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bsAcctName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint pVal);
        
        /// <summary>
        /// Keyed by a raw int order code rather than an enum. The colour uses the same OLE_COLOR
        /// layout as AccountAliasColor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(124)]
        [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        public virtual extern uint get_OrderColor(int lOrder);
        
        /// <summary>
        /// The ATR-based settings come in triples: a percentage, an interval value and an interval
        /// type. The two interval ints are only meaningful when read together for the same security
        /// type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(126)]
        public virtual extern double get_TrailingPercentATR([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// The interval value is an int that only means something alongside
        /// TrailingPercentATRIntervalType for the same security type. Value sits on 127 and type on
        /// 128.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(127)]
        public virtual extern int get_TrailingPercentATRIntervalValue([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// The interval type is a raw int code defined by the component. Read it together with the
        /// value from 127 for one security type, because either read alone is incomplete.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(128)]
        public virtual extern int get_TrailingPercentATRIntervalType([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// TTOPercentATR starts the TTO ATR triple: percent on 129, interval value on 130 and
        /// interval type on 131, the same value-then-type order as the trailing triple.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(129)]
        public virtual extern double get_TTOPercentATR([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// The interval value goes with TTOPercentATRIntervalType. Both are ints, so mixing up the
        /// two calls still compiles and silently swaps a count with a code.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(130)]
        public virtual extern int get_TTOPercentATRIntervalValue([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// The interval type code for the TTO ATR setting belongs to this group only. The trailing
        /// and one-click groups each have their own interval type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(131)]
        public virtual extern int get_TTOPercentATRIntervalType([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// TTOUpperPercentATR is the ATR form of the upper setting. It is a double read separately
        /// from TTOUpperPercent and TTOUpperFixed for the same security type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(132)]
        public virtual extern double get_TTOUpperPercentATR([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// TTOLowerPercentATR is the ATR form of the lower setting. Like its siblings, its value is
        /// returned whatever TTOFormat holds for that type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(133)]
        public virtual extern double get_TTOLowerPercentATR([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// TTOTargetPercentATR is the ATR form of the target setting, on identifier 134. It sits
        /// beside the percent and fixed target values on 58 and 80.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(134)]
        public virtual extern double get_TTOTargetPercentATR([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// TTOStopPercentATR is the ATR form of the stop setting, on identifier 135. Its percent
        /// and fixed counterparts sit on 59 and 79.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(135)]
        public virtual extern double get_TTOStopPercentATR([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// Type and amount are separate reads. Reading both for the same security type is the
        /// caller's job, because a change to preferences between the two calls could mix values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(139)]
        public virtual extern int get_ITSType([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// ITSAmount is a double whose meaning depends on the int from get_ITSType for the same
        /// security type. Read the type first so the amount can be interpreted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(140)]
        public virtual extern double get_ITSAmount([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// This flag governs whether StopLimitOffsetValue applies. The offset is still returned
        /// even when the flag is false, so callers should check the flag first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(141)]
        public virtual extern bool get_UseStopLimitOffsetValue([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// The offset comes back as a double even when the flag is off. Its unit is read separately
        /// through get_StopLimitUnit, so use the flag, unit and value together for one security
        /// type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(142)]
        public virtual extern double get_StopLimitOffsetValue([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// The enum is marshalled as its underlying integer. A value the managed enum does not name
        /// can still come back and should be handled.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(143)]
        public virtual extern enumStopLimitUnit get_StopLimitUnit([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// The one-click settings are a separate set from the regular quantity and offset settings.
        /// Reading DefaultQty does not give the one-click default.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(145)]
        public virtual extern int get_OneClickTradeType([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// Selects which of the Fixed, Percent or PercentATR offsets applies. The int code is
        /// defined by the component, and all three values are returned regardless of it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(146)]
        public virtual extern int get_OneClickLimitOffsetFormat([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// OneClickLimitOffsetFixed is the fixed form of the one-click limit offset. It is returned
        /// for every security type, whichever form OneClickLimitOffsetFormat selects.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(147)]
        public virtual extern double get_OneClickLimitOffsetFixed([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// OneClickLimitOffsetPercent is the percent form, in the component's scale. It is separate
        /// from TrailingPercent and the TTO percents even for the same security type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(148)]
        public virtual extern double get_OneClickLimitOffsetPercent([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// OneClickLimitOffsetPercentATR is the ATR percent. Its interval settings follow on 150
        /// and 151.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(149)]
        public virtual extern double get_OneClickLimitOffsetPercentATR([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// In this group the interval type comes first, on 150, and the value on 151. That reverses
        /// the value-then-type order of the trailing and TTO triples, so code copied from those
        /// groups must swap the calls.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(150)]
        public virtual extern int get_OneClickLimitOffsetATRIntervalType([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// The interval value goes with the interval type on 150. Both are ints, so swapping the
        /// two calls compiles and gives the wrong meaning.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(151)]
        public virtual extern int get_OneClickLimitOffsetATRIntervalValue([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// OneClickDefaultQty is the one-click default quantity, an int per security type. It is
        /// independent of get_DefaultQty, which carries the regular default.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(152)]
        public virtual extern int get_OneClickDefaultQty([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// OneClickSpinQty is the one-click spin step as an int, separate from get_SpinQty. No
        /// ratio or bound between the two is enforced here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(153)]
        public virtual extern int get_OneClickSpinQty([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// OneClickQuantityWarning is the one-click counterpart of get_QuantityWarning. Both are
        /// plain int reads with no comparison done on this side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(155)]
        public virtual extern int get_OneClickQuantityWarning([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// OneClickTradeMethod is a raw int code. Like OneClickTradeType, the component defines its
        /// values, so keep a default branch when switching over it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(156)]
        public virtual extern int get_OneClickTradeMethod([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// Returned as a BSTR, so null is possible and maps to a null managed string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(159)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_PctBPScaleSelected([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// DOMZoomTickIncrement is an int per security type, returned as stored. Nothing on this
        /// side stops a zero or negative value from reaching code that might divide by it or loop
        /// over it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(160)]
        public virtual extern int get_DOMZoomTickIncrement([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
        
        /// <summary>
        /// DOMMarketLevelDisplayDepth is an int per security type. Callers sizing arrays or loops
        /// from it should bound it themselves, since no range is enforced on this side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(161)]
        public virtual extern int get_DOMMarketLevelDisplayDepth([global::System.Runtime.InteropServices.InAttribute()] enumSecurityType type);
    }
}
