/*
 * Stores a named template body under a short TemplateId.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public class Template
    {
        public short TemplateId { get; set; }
        public string TemplateName { get; set; }
        public string TemplateBody { get; set; }
    }
}
