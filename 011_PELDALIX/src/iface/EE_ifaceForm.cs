/*
 * A contract for forms that take a message type and its data.
 */
namespace PELDALIX.iface
{
    public interface EE_ifaceForm
    {
        void EE_getFixData(string MsgType, string MsgData);
    }
}
