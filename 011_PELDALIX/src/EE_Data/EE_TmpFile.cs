namespace PELDALIX.EE_Data
{
    static class EE_TmpFile
    {
    }
}
