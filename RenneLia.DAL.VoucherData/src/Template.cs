/*
 * Holds a named template body under a short Id, with no navigation properties.
 */
namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public class Template
    {
        public short TemplateId { get; set; }
        public string TemplateName { get; set; }
        public string TemplateBody { get; set; }
    }
}
