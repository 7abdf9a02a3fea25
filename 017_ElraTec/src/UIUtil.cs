
/*
 * Holds file-dialog filter strings in the label|pattern pairs that FileDialog.Filter expects,
 * where an odd count of bars would be rejected.
 */
namespace ElraTec
{
    // UI Utilities
    public static class UIUtil
    {
        public const string WorkspaceFileFilter   = "FIX Workspace (*.dfw)|*.dfw";
        public const string BridgeAdapterFileFilter = "dranoLio Adapter XML Config Files (<AdapterName>AdapterConfig.xml)|*AdapterConfig.xml|All Files (*.*)|*.*";
        public const string LogFileFilter = "dranoLio FIX Binary Logs (.fbl)|*.fbl|dranoLio FIX Text Logs (.log)|*.log|All Files (*.*)|*.*";
    }
}
