namespace TelleRo
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Declaration order is the vtable slot order, since no InterfaceType attribute is given and
    /// the interface is therefore treated as dual. Inserting, removing or reordering members shifts
    /// every later slot and breaks early-bound calls, even when every DispId stays the same. The
    /// type-library flags 0x1040 are FDispatchable (0x1000) and FDual (0x40), so IDispatch callers
    /// reach members by the DispIds below.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(0x1040)))]
    [GuidAttribute("94EDCCFF-7C93-4C7A-B1A1-C01E5872663F")]
    public interface IMiroliaPrefs
    {
        
        /// <summary>
        /// DispIds are not contiguous. Gaps such as 8 to 13 or 19 to 27 must not be filled by
        /// renumbering, because late-bound callers resolve members by these numbers.
        /// </summary>
        [DispIdAttribute(1)]
        void ShowPropertySheet([In()] enumPrefsPage page);
        
        /// <summary>
        /// Only the first argument is marked In. A true bSave selects saving; a false one selects
        /// loading. The result reports whether the call succeeded.
        /// </summary>
        [DispIdAttribute(2)]
        bool Serialize([In()] bool bSave, bool bBlock);
        
        /// <summary>
        /// Watchlists are addressed by name. A caller can check the new name with
        /// ValidateNewWatchName before renaming.
        /// </summary>
        [DispIdAttribute(3)]
        void RenameWatchlist([In()] [MarshalAs(UnmanagedType.BStr)] string bstrOldName, [MarshalAs(UnmanagedType.BStr)] string bstrNewName);
        
        /// <summary>
        /// Market maker IDs are passed as BSTRs. Whether duplicates or letter case are handled here
        /// depends on the implementation.
        /// </summary>
        [DispIdAttribute(4)]
        void AddMonitoredMMID([In()] [MarshalAs(UnmanagedType.BStr)] string bstrMMID);
        
        /// <summary>
        /// This is the query that pairs with AddMonitoredMMID and RemoveMonitoredMMID, using the
        /// same BSTR key.
        /// </summary>
        [DispIdAttribute(5)]
        bool IsMonitoredMMID([In()] [MarshalAs(UnmanagedType.BStr)] string bstrMMID);
        
        /// <summary>
        /// This undoes AddMonitoredMMID for the same ID string.
        /// </summary>
        [DispIdAttribute(6)]
        void RemoveMonitoredMMID([In()] [MarshalAs(UnmanagedType.BStr)] string bstrMMID);
        
        /// <summary>
        /// Returns whether the name may be used for a new watchlist. The rules are held by the
        /// implementation.
        /// </summary>
        [DispIdAttribute(7)]
        bool ValidateNewWatchName([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// The watchlist is addressed by the same name used in RenameWatchlist and
        /// IsCurrentWatchlist.
        /// </summary>
        [DispIdAttribute(8)]
        void RemoveWatchlist([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Returns an OLE font object, not a copy of font attributes, for the slot chosen by
        /// enumFonts. The marshaled interface pointer follows COM reference counting.
        /// </summary>
        [DispIdAttribute(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp get_Font([In()] enumFonts index);
        
        // VB definition
        //    Property Get Font(ByVal index As enumFonts) As stdole.IFontDisp
        
        [DispIdAttribute(16)]
        int get_ReserveShowQty([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get ReserveShowQty(ByVal type As enumSecurityType) As Long
        
        [DispIdAttribute(17)]
        double get_SpinPrice([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get SpinPrice(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(18)]
        int get_SpinQty([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get SpinQty(ByVal type As enumSecurityType) As Long
        
        [DispIdAttribute(19)]
        int get_DefaultQty([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get DefaultQty(ByVal type As enumSecurityType) As Long
        
        [DispIdAttribute(27)]
        int get_TimeInForce([In()] [MarshalAs(UnmanagedType.BStr)] string bstrMarket);
        
        // VB definition
        //    Property Get TimeInForce(ByVal bstrMarket As String) As Long
        
        [DispIdAttribute(28)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_OrderRoute([In()] [MarshalAs(UnmanagedType.BStr)] string bstrMarket);
        
        // VB definition
        //    Property Get OrderRoute(ByVal bstrMarket As String) As String
        
        [DispIdAttribute(29)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ClosingRoute([In()] [MarshalAs(UnmanagedType.BStr)] string bstrMarket);
        
        // VB definition
        //    Property Get ClosingRoute(ByVal bstrMarket As String) As String
        
        [DispIdAttribute(35)]
        double get_PriceMacro([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get PriceMacro(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(36)]
        double get_PriceMicro([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get PriceMicro(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(45)]
        double get_TrailingFixed([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TrailingFixed(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(46)]
        double get_TrailingPercent([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TrailingPercent(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(47)]
        int get_TrailingFormat([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TrailingFormat(ByVal type As enumSecurityType) As Long
        
        [DispIdAttribute(54)]
        double get_TTOUpperPercent([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOUpperPercent(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(55)]
        double get_TTOLowerPercent([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOLowerPercent(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(56)]
        double get_TTOUpperFixed([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOUpperFixed(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(57)]
        double get_TTOLowerFixed([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOLowerFixed(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(58)]
        double get_TTOTargetPercent([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOTargetPercent(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(59)]
        double get_TTOStopPercent([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOStopPercent(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(75)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetWatchlistNames();
        
        /// <summary>
        /// Names are compared against the list returned by GetWatchlistNames. That method yields a
        /// single BSTR, not an array.
        /// </summary>
        [DispIdAttribute(76)]
        bool IsCurrentWatchlist([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// This and the other market-keyed getters (TimeInForce, OrderRoute, ClosingRoute) take a
        /// market name string rather than enumSecurityType. They return a raw Long instead of a
        /// typed enum.
        /// </summary>
        [DispIdAttribute(77)]
        int get_OrderType([In()] [MarshalAs(UnmanagedType.BStr)] string bstrMarket);
        
        // VB definition
        //    Property Get OrderType(ByVal bstrMarket As String) As Long
        
        [DispIdAttribute(78)]
        int get_TTOFormat([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOFormat(ByVal type As enumSecurityType) As Long
        
        [DispIdAttribute(79)]
        double get_TTOStopFixed([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOStopFixed(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(80)]
        double get_TTOTargetFixed([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOTargetFixed(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(81)]
        int get_QuantityWarning([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get QuantityWarning(ByVal type As enumSecurityType) As Long
        
        [DispIdAttribute(87)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBasketNames();
        
        /// <summary>
        /// Baskets follow the same name-keyed pattern as watchlists: a names getter, current check,
        /// rename, remove and validate.
        /// </summary>
        [DispIdAttribute(88)]
        bool IsCurrentBasket([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Check the new name with ValidateNewBasketName first, as with watchlists.
        /// </summary>
        [DispIdAttribute(89)]
        void RenameBasket([In()] [MarshalAs(UnmanagedType.BStr)] string bstrOldName, [MarshalAs(UnmanagedType.BStr)] string bstrNewName);
        
        /// <summary>
        /// The basket is identified by name alone.
        /// </summary>
        [DispIdAttribute(90)]
        void RemoveBasket([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Returns whether the name may be used for a new basket.
        /// </summary>
        [DispIdAttribute(93)]
        bool ValidateNewBasketName([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// FX boards use the same name-keyed pattern, with DispIds 95 to 99.
        /// </summary>
        [DispIdAttribute(95)]
        void RenameFXBoard([In()] [MarshalAs(UnmanagedType.BStr)] string bstrOldName, [MarshalAs(UnmanagedType.BStr)] string bstrNewName);
        
        /// <summary>
        /// Returns whether the name may be used for a new FX board. The name omits the "Name"
        /// suffix that the watchlist and basket versions carry.
        /// </summary>
        [DispIdAttribute(96)]
        bool ValidateNewFXBoard([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// The board is addressed by the same name used in RenameFXBoard and IsCurrentFXBoard.
        /// </summary>
        [DispIdAttribute(97)]
        void RemoveFXBoard([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// All board names come back in one BSTR, like GetWatchlistNames and GetBasketNames.
        /// </summary>
        [DispIdAttribute(98)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFXBoardNames();
        
        /// <summary>
        /// Names are compared against the list returned by GetFXBoardNames.
        /// </summary>
        [DispIdAttribute(99)]
        bool IsCurrentFXBoard([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Takes a plain Long index instead of an enum. The valid range is defined by the
        /// implementation.
        /// </summary>
        [DispIdAttribute(100)]
        double get_FXSpreadLimit([In()] int index);
        
        // VB definition
        //    Property Get FXSpreadLimit(ByVal index As Long) As Double
        
        [DispIdAttribute(115)]
        void RemoveChart([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Charts have rename, remove and validate members, but this interface has no names getter
        /// or current check for them.
        /// </summary>
        [DispIdAttribute(116)]
        void RenameChart([In()] [MarshalAs(UnmanagedType.BStr)] string bstrOldName, [MarshalAs(UnmanagedType.BStr)] string bstrNewName);
        
        /// <summary>
        /// Returns whether the name may be used for a new chart.
        /// </summary>
        [DispIdAttribute(117)]
        bool ValidateNewChart([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// The get and set members share DispId 123 because they form one COM property with a get
        /// and a put. Get must stay directly before set to keep their vtable slots. The colour is
        /// an OLE_COLOR carried as a uint and keyed by account name.
        /// </summary>
        [DispIdAttribute(123)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_AccountAliasColor([MarshalAs(UnmanagedType.BStr)] string bsAcctName);
        
        // VB definition
        //    Property Get AccountAliasColor(ByVal bsAcctName As String) As stdole.OLE_COLOR
        
        [DispIdAttribute(123)]
        void set_AccountAliasColor([MarshalAs(UnmanagedType.BStr)] string bsAcctName, [In()] [ComAliasName("stdole.OLE_COLOR")] uint pVal);
        
        // VB definition
        //    Property Let AccountAliasColor(ByVal bsAcctName As String, ByVal pVal As stdole.OLE_COLOR)
        
        [DispIdAttribute(124)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_OrderColor(int lOrder);
        
        // VB definition
        //    Property Get OrderColor(ByVal lOrder As Long) As stdole.OLE_COLOR
        
        [DispIdAttribute(126)]
        double get_TrailingPercentATR([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TrailingPercentATR(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(127)]
        int get_TrailingPercentATRIntervalValue([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TrailingPercentATRIntervalValue(ByVal type As enumSecurityType) As Long
        
        [DispIdAttribute(128)]
        int get_TrailingPercentATRIntervalType([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TrailingPercentATRIntervalType(ByVal type As enumSecurityType) As Long
        
        [DispIdAttribute(129)]
        double get_TTOPercentATR([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOPercentATR(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(130)]
        int get_TTOPercentATRIntervalValue([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOPercentATRIntervalValue(ByVal type As enumSecurityType) As Long
        
        [DispIdAttribute(131)]
        int get_TTOPercentATRIntervalType([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOPercentATRIntervalType(ByVal type As enumSecurityType) As Long
        
        [DispIdAttribute(132)]
        double get_TTOUpperPercentATR([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOUpperPercentATR(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(133)]
        double get_TTOLowerPercentATR([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOLowerPercentATR(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(134)]
        double get_TTOTargetPercentATR([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOTargetPercentATR(ByVal type As enumSecurityType) As Double
        
        [DispIdAttribute(135)]
        double get_TTOStopPercentATR([In()] enumSecurityType type);
        
        // VB definition
        //    Property Get TTOStopPercentATR(ByVal type As enumSecurityType) As Double

        [DispIdAttribute(139)]
        int get_ITSType([In()] enumSecurityType type);

        // VB definition
        //    Property Get ITSType(ByVal type As enumSecurityType) As Long

        [DispIdAttribute(140)]
        double get_ITSAmount([In()] enumSecurityType type);

        // VB definition
        //    Property Get ITSAmount(ByVal type As enumSecurityType) As Double

        [DispIdAttribute(141)]
        bool get_UseStopLimitOffsetValue([In()] enumSecurityType type);

        // VB definition
        //    Property Get UseStopLimitOffsetValue(ByVal type As enumSecurityType) As Boolean

        [DispIdAttribute(142)]
        double get_StopLimitOffsetValue([In()] enumSecurityType type);

        // VB definition
        //    Property Get StopLimitOffsetValue(ByVal type As enumSecurityType) As Double

        [DispIdAttribute(143)]
        enumStopLimitUnit get_StopLimitUnit([In()] enumSecurityType type);

        // VB definition
        //    Property Get StopLimitUnit(ByVal type As enumSecurityType) As enumStopLimitUnit

        [DispIdAttribute(145)]
        int get_OneClickTradeType([In()] enumSecurityType type);

        // VB definition
        //    Property Get OneClickTradeType(ByVal type As enumSecurityType) As Long

        [DispIdAttribute(146)]
        int get_OneClickLimitOffsetFormat([In()] enumSecurityType type);

        // VB definition
        //    Property Get OneClickLimitOffsetFormat(ByVal type As enumSecurityType) As Long

        [DispIdAttribute(147)]
        double get_OneClickLimitOffsetFixed([In()] enumSecurityType type);

        // VB definition
        //    Property Get OneClickLimitOffsetFixed(ByVal type As enumSecurityType) As Double

        [DispIdAttribute(148)]
        double get_OneClickLimitOffsetPercent([In()] enumSecurityType type);

        // VB definition
        //    Property Get OneClickLimitOffsetPercent(ByVal type As enumSecurityType) As Double

        [DispIdAttribute(149)]
        double get_OneClickLimitOffsetPercentATR([In()] enumSecurityType type);

        // VB definition
        //    Property Get OneClickLimitOffsetPercentATR(ByVal type As enumSecurityType) As Double

        [DispIdAttribute(150)]
        int get_OneClickLimitOffsetATRIntervalType([In()] enumSecurityType type);

        // VB definition
        //    Property Get OneClickLimitOffsetATRIntervalType(ByVal type As enumSecurityType) As Long

        [DispIdAttribute(151)]
        int get_OneClickLimitOffsetATRIntervalValue([In()] enumSecurityType type);

        // VB definition
        //    Property Get OneClickLimitOffsetATRIntervalValue(ByVal type As enumSecurityType) As Long

        [DispIdAttribute(152)]
        int get_OneClickDefaultQty([In()] enumSecurityType type);

        // VB definition
        //    Property Get OneClickDefaultQty(ByVal type As enumSecurityType) As Long

        [DispIdAttribute(153)]
        int get_OneClickSpinQty([In()] enumSecurityType type);

        // VB definition
        //    Property Get OneClickSpinQty(ByVal type As enumSecurityType) As Long

        [DispIdAttribute(155)]
        int get_OneClickQuantityWarning([In()] enumSecurityType type);

        // VB definition
        //    Property Get OneClickQuantityWarning(ByVal type As enumSecurityType) As Long

        [DispIdAttribute(156)]
        int get_OneClickTradeMethod([In()] enumSecurityType type);

        // VB definition
        //    Property Get OneClickTradeMethod(ByVal type As enumSecurityType) As Long

        [DispIdAttribute(159)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PctBPScaleSelected([In()] enumSecurityType type);

        // VB definition
        //    Property Get PctBPScaleSelected(ByVal type As enumSecurityType) As String

        [DispIdAttribute(160)]
        int get_DOMZoomTickIncrement([In()] enumSecurityType type);

        // VB definition
        //    Property Get DOMZoomTickIncrement(ByVal type As enumSecurityType) As Long

        [DispIdAttribute(161)]
        int get_DOMMarketLevelDisplayDepth([In()] enumSecurityType type);

        // VB definition
        //    Property Get DOMMarketLevelDisplayDepth(ByVal type As enumSecurityType) As Long

    }
}
