/*
 * Declares an empty base class that MessageEntity derives from; it adds no members.
 */
namespace RenneLia.Alerts.AlertLibrary
{
    public class AlertEntityBase
    {
    }
}
