namespace TelleRo
{
}
