using System.Collections.Generic;

namespace TalriLio.Application.Models
{
    /// <summary>
    /// A report file, with the permissions that give access to it.
    /// </summary>
    public class Report
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public string FileSource { get; set; }
        public string AdditionalComments { get; set; }
        public ICollection<ReportPermission> ReportPermissions { get; set; }
    }
}
