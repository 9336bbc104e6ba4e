namespace TalriLio.Application.Models
{
    /// <summary>
    /// A user profile, the group a user's permissions come from.
    /// </summary>
    public class UserProfile
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public string AdditionalComments { get; set; }
    }
}
