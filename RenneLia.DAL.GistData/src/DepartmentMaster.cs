/*
 * Stores a department of one business with a code, a name and an active flag, plus a reference
 * back to that business.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class DepartmentMaster
    {
        public System.Guid DepartmentId { get; set; }
        public System.Guid BusinessId { get; set; }
        public string DepartmentCode { get; set; }
        public string DepartmentName { get; set; }
        public bool IsActive { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
