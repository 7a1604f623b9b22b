namespace RenneLia.Alerts.AlertBusinessLayer
{
    /// <summary>
    /// Alert channels, by AlertConfigType/AlertConfig.AlertTypeId.
    /// </summary>
    public enum AlertType
    {
        EmailAlert = 1,
        WhatsApp = 2,
        SMSAlert = 3,
        Email = EmailAlert
    }

    /// <summary>
    /// Repair alert templates, by Template.TemplateId.
    /// </summary>
    public enum TemplateTypes
    {
        RepaireReceive = 4,
        RepaireCompleted = 5
    }

    /// <summary>
    /// Voucher alert templates, by Template.TemplateId.
    /// </summary>
    public enum MessageTemplateEnum
    {
        CashVoucherEmail = 2
    }
}
