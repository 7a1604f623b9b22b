/*
 * Stores a template's short id, name and body text.
 */
namespace RenneLia.DAL.GistData
{
    public class Template
    {
        public short TemplateId { get; set; }
        public string TemplateName { get; set; }
        public string TemplateBody { get; set; }
    }
}
