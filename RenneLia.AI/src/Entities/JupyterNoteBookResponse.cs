/*
 * Two plain data classes: one holds a notebook token and a user name, the other a notebook URL,
 * user name and password.
 */
namespace RenneLia.AI.Entities
{
    public class JupyterNoteBookResponse
    {
        public string notebboktoken { get; set; }
        public string notebookusername { get; set; }
        
    }

    public class JupyterNoteBookUserDetailResponse
    {
        public string NoteBookURL { get; set; }
        public string NoteBookUserName { get; set; }
        public string NoteBookPassword { get; set; }
    }
}
