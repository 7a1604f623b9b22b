/*
 * Entity holding a named template's Content for one BusinessId, keyed by a Guid and carrying an
 * IsActive flag.
 */
using System;

namespace RenneLia.DAL.SystemData.SystemEntities
{
	public class ChequePrintTemplate
	{
		public Guid TemplateId { get; set; }

		public Guid BusinessId { get; set; }

		public string FormatName { get; set; }

		public string Content { get; set; }

		public bool IsActive { get; set; }
	}
}
