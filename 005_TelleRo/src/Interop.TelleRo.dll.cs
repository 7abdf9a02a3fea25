#pragma warning disable 108
#pragma warning disable 114
#pragma warning disable 628

using System.Runtime.InteropServices;

namespace TelleRo
{

    /// <summary>
    /// ClassInterfaceType.None keeps COM from exposing an automatic class interface, so COM callers
    /// reach this object only through the interfaces it implements; FHidden marks the type as
    /// hidden in type library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IMiroliaComMgrEvents_SinkHelper : global::TelleRo.IMiroliaComMgrEvents
    {

        ///<summary>
        ///<para>EventHandler delegate placeholders</para>
        ///</summary>
        public global::TelleRo.IMiroliaComMgrEvents_OnHealthUpdateEventHandler m_OnHealthUpdateDelegate;

        ///<summary>
        ///<para>EventHandler delegate placeholders</para>
        ///</summary>
        public global::TelleRo.IMiroliaComMgrEvents_OnAlertAddedEventHandler m_OnAlertAddedDelegate;

        ///<summary>
        ///<para>EventHandler delegate placeholders</para>
        ///</summary>
        public global::TelleRo.IMiroliaComMgrEvents_OnLogonSucceedEventHandler m_OnLogonSucceedDelegate;

        ///<summary>
        ///<para>EventHandler delegate placeholders</para>
        ///</summary>
        public global::TelleRo.IMiroliaComMgrEvents_OnLogonDenyEventHandler m_OnLogonDenyDelegate;

        ///<summary>
        ///<para>EventHandler delegate placeholders</para>
        ///</summary>
        public global::TelleRo.IMiroliaComMgrEvents_OnCriticalShutdownEventHandler m_OnCriticalShutdownDelegate;

        ///<summary>
        ///<para>EventHandler delegate placeholders</para>
        ///</summary>
        public global::TelleRo.IMiroliaComMgrEvents_OnMATGroupAccountRemovedEventHandler m_OnMATGroupAccountRemovedDelegate;

        ///<summary>
        ///<para>EventHandler delegate placeholders</para>
        ///</summary>
        public global::TelleRo.IMiroliaComMgrEvents_OnMATGroupAccountAddedEventHandler m_OnMATGroupAccountAddedDelegate;

        ///<summary>
        ///<para>EventHandler delegate placeholders</para>
        ///</summary>
        public global::TelleRo.IMiroliaComMgrEvents_OnMATGroupsGroupAddedEventHandler m_OnMATGroupsGroupAddedDelegate;

        ///<summary>
        ///<para>EventHandler delegate placeholders</para>
        ///</summary>
        public global::TelleRo.IMiroliaComMgrEvents_OnMATGroupsGroupRemovedEventHandler m_OnMATGroupsGroupRemovedDelegate;

        ///<summary>
        ///<para>EventHandler delegate placeholders</para>
        ///</summary>
        public global::TelleRo.IMiroliaComMgrEvents_OnMATGroupsGroupRenamedEventHandler m_OnMATGroupsGroupRenamedDelegate;

        ///<summary>
        ///<para>EventHandler delegate placeholders</para>
        ///</summary>
        public global::TelleRo.IMiroliaComMgrEvents_OnMATAccountPercentSetEventHandler m_OnMATAccountPercentSetDelegate;

        ///<summary>
        ///<para>EventHandler delegate placeholders</para>
        ///</summary>
        public global::TelleRo.IMiroliaComMgrEvents_OnHotKeysModifiedEventHandler m_OnHotKeysModifiedDelegate;

        ///<summary>
        ///<para>EventHandler delegate placeholders</para>
        ///</summary>
        public global::TelleRo.IMiroliaComMgrEvents_OnAlertsRefreshEventHandler m_OnAlertsRefreshDelegate;

        ///<summary>
        ///<para>EventHandler delegate placeholders</para>
        ///</summary>
        public global::TelleRo.IMiroliaComMgrEvents_OnSessionTokenUpdateEventHandler m_OnSessionTokenUpdateDelegate;

        ///<summary>
        ///<para>Cookie for unadvising the sink</para>
        ///</summary>
        public int m_dwCookie;

        /// <summary>
        /// Forwards a server index paired with an MBTQUOTELib connection state; the pair goes
        /// through as received, with no mapping between the two enums.
        /// </summary>
        public void OnHealthUpdate(global::TelleRo.enumServerIndex a, global::MBTQUOTELib.enumConnectionState b)
        {
            // This null check is what lets a subscriber attach to only some events; without it,
            // raising an event that has no handler would throw NullReferenceException back to
            // whoever raised it.
            if (m_OnHealthUpdateDelegate != null)
            {
                // If several handlers are combined into this delegate, each runs in the order it
                // was added, and an exception from any of them leaves this method and skips the
                // rest.
                m_OnHealthUpdateDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// The alert object reference is passed straight through, so the handler sees the same
        /// instance the event raiser supplied.
        /// </summary>
        public void OnAlertAdded(global::TelleRo.MiroliaAlert a)
        {
            if (m_OnAlertAddedDelegate != null)
            {
                m_OnAlertAddedDelegate(a);
                return;
            }
        }

        public void OnLogonSucceed()
        {
            if (m_OnLogonSucceedDelegate != null)
            {
                m_OnLogonSucceedDelegate();
                return;
            }
        }

        /// <summary>
        /// The string is passed as is; a null or empty value reaches the handler unchanged.
        /// </summary>
        public void OnLogonDeny(string a)
        {
            if (m_OnLogonDenyDelegate != null)
            {
                m_OnLogonDenyDelegate(a);
                return;
            }
        }

        public void OnCriticalShutdown()
        {
            if (m_OnCriticalShutdownDelegate != null)
            {
                m_OnCriticalShutdownDelegate();
                return;
            }
        }

        public void OnMATGroupAccountRemoved(string a, string b)
        {
            if (m_OnMATGroupAccountRemovedDelegate != null)
            {
                m_OnMATGroupAccountRemovedDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// Two strings and a double go through in order; nothing checks c, so a NaN or negative
        /// value reaches the handler as is.
        /// </summary>
        public void OnMATGroupAccountAdded(string a, string b, double c)
        {
            if (m_OnMATGroupAccountAddedDelegate != null)
            {
                m_OnMATGroupAccountAddedDelegate(a, b, c);
                return;
            }
        }

        public void OnMATGroupsGroupAdded(string a)
        {
            if (m_OnMATGroupsGroupAddedDelegate != null)
            {
                m_OnMATGroupsGroupAddedDelegate(a);
                return;
            }
        }

        public void OnMATGroupsGroupRemoved(string a)
        {
            if (m_OnMATGroupsGroupRemovedDelegate != null)
            {
                m_OnMATGroupsGroupRemovedDelegate(a);
                return;
            }
        }

        /// <summary>
        /// The argument order matters to the handler, since a and b are passed positionally and
        /// swapping them would reverse the pair.
        /// </summary>
        public void OnMATGroupsGroupRenamed(string a, string b)
        {
            if (m_OnMATGroupsGroupRenamedDelegate != null)
            {
                m_OnMATGroupsGroupRenamedDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// Has the same shape as OnMATGroupAccountAdded (string, string, double) but uses its own
        /// field, so a handler attached to one does not receive the other.
        /// </summary>
        public void OnMATAccountPercentSet(string a, string b, double c)
        {
            if (m_OnMATAccountPercentSetDelegate != null)
            {
                m_OnMATAccountPercentSetDelegate(a, b, c);
                return;
            }
        }

        public void OnHotKeysModified()
        {
            if (m_OnHotKeysModifiedDelegate != null)
            {
                m_OnHotKeysModifiedDelegate();
                return;
            }
        }

        public void OnAlertsRefresh()
        {
            if (m_OnAlertsRefreshDelegate != null)
            {
                m_OnAlertsRefreshDelegate();
                return;
            }
        }

        /// <summary>
        /// The DateTime is a value type, so the handler gets its own copy and cannot change the
        /// raiser's value through it.
        /// </summary>
        public void OnSessionTokenUpdate(string a, System.DateTime b)
        {
            if (m_OnSessionTokenUpdateDelegate != null)
            {
                m_OnSessionTokenUpdateDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// Because it is internal, only code in the same assembly can create a sink, and a new sink
        /// forwards nothing until its delegate fields are set.
        /// </summary>
        internal IMiroliaComMgrEvents_SinkHelper()
        {
            // Setting these fields to 0 and null gives the same values the runtime would already
            // assign, so every sink starts with no handlers and a zero cookie.
            m_dwCookie = 0;
            m_OnHealthUpdateDelegate = null;
            m_OnAlertAddedDelegate = null;
            m_OnLogonSucceedDelegate = null;
            m_OnLogonDenyDelegate = null;
            m_OnCriticalShutdownDelegate = null;
            m_OnMATGroupAccountRemovedDelegate = null;
            m_OnMATGroupAccountAddedDelegate = null;
            m_OnMATGroupsGroupAddedDelegate = null;
            m_OnMATGroupsGroupRemovedDelegate = null;
            m_OnMATGroupsGroupRenamedDelegate = null;
            m_OnMATAccountPercentSetDelegate = null;
            m_OnHotKeysModifiedDelegate = null;
            m_OnAlertsRefreshDelegate = null;
            m_OnSessionTokenUpdateDelegate = null;
        }
    }
}
