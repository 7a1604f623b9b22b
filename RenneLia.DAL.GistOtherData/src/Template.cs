/*
 * Holds a short id, a name and a body string, with no behaviour.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    public partial class Template
    {
        public short TemplateId { get; set; }
        public string TemplateName { get; set; }
        public string TemplateBody { get; set; }
    }
}
