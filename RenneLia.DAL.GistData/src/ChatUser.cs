/*
 * Holds a login id, a password string and a registration flag for a chat user, tied to a system
 * configuration by SystemId.
 */
namespace RenneLia.DAL.GistData
{
    public partial class ChatUser
    {
        public short SystemId { get; set; }
        public string LoginId { get; set; }
        public string Password { get; set; }
        public bool IsRegistered { get; set; }
    
        public virtual Configuration Configuration { get; set; }
    }
}
