/*
 * Plain holder of a notebook name with business, user and password strings.
 */
namespace RenneLia.AI.Entities
{
    public class JupyterNotebookConfigEntity
    {
        public string NotebookName { get; set; }
        public string BusinessId { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
    }
}
