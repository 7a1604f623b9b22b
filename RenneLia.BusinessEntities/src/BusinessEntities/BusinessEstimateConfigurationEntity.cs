namespace RenneLia.BusinessEntities
{
    using System;


    /// <summary>
    /// Estimate settings for one business. Its own BusinessId hides the inherited one, so set this
    /// one when working with the derived type.
    /// </summary>
    public class BusinessEstimateConfigurationEntity : BusinessBaseEntity
    {
        /// <summary>
        /// Gets or sets the business configured .
        /// This field is to configure the business that want to have configuration of Estimate.
        /// </summary>
        public Guid BusinessId { get; set; }

        /// <summary>
        /// Gets or sets the configuration for Estimate.If set to true, a user could run an Estimate on the configured business..
        /// </summary>
        public bool EnableEstimateOption { get; set; }

        /// <summary>
        /// Gets or sets the password to prevent unauthorized access to estimate records.
        /// </summary>
        public string EstimatePassword { get; set; }
    }
}
