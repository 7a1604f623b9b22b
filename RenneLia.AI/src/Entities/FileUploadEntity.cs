/*
 * Carries a business Guid, login credentials, a file name and file content as one plain data
 * object.
 */
using System;

namespace RenneLia.AI.Entities
{
    public class FileUploadEntity
    {
        public Guid BusinessId { get; set; }
        public string LoginId { get; set; }
        public string Password { get; set; }
        public string FileName { get; set; }
        public string Content { get; set; }
    }
}
