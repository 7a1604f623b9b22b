// Stands in for Radev.Licensing.Client's ContactFactory. There is no licence server here: every
// request is refused, so no contact (and so no hardware code, no auto-registration and no key)
// is ever produced. The program's own licence checks stay in force.
namespace Radev.Licensing.Client
{
    public static class ContactFactory
    {
        /// <summary>
        /// Always refused: returns null, which frmRegisterSoftware treats as "no hardware
        /// details", so it offers only the manual licence file.
        /// </summary>
        public static T Create<T>() where T : Contact, new()
        {
            return null;
        }
    }
}
