namespace RenneLia.BusinessEntities
{
    /// <summary>
    /// AlertTemplateEntity
    /// </summary>
    public class AlertTemplateEntity
    {
        /// <summary>
        /// Template Id
        /// </summary>
        public short TemplateId { get; set; }
        /// <summary>
        /// Template Name
        /// </summary>
        public string TemplateName { get; set; }
        /// <summary>
        /// Template Body
        /// </summary>
        public string TemplateBody { get; set; }
    }
}
