namespace TalriLio.Application.Models
{
    /// <summary>
    /// A user who signs in with a login and a password.
    /// </summary>
    public class User
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string ImageSource { get; set; }
        public string Email { get; set; }
        public int UserProfileId { get; set; }
        public UserProfile UserProfile { get; set; }
        public string AdditionalComments { get; set; }
    }
}
