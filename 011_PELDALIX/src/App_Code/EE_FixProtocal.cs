namespace PELDALIX.App_Code
{
    public class EE_FixProtocal
    {
    }
}
