using QuickFix;

namespace PELDALIX.EE_Message.EE_InheritanceMg
{
    public class EE_PeldalixMessage : Message
    {
    }
}
