namespace TalriLio.Application.Models
{
    /// <summary>
    /// Access to a report, for a user profile or for a single user.
    /// </summary>
    public class ReportPermission
    {
        public int Id { get; set; }
        public int ReportId { get; set; }
        public int? UserProfileId { get; set; }
        public int? UserId { get; set; }
        public bool IsActive { get; set; }
        public string AdditionalComments { get; set; }
    }
}
