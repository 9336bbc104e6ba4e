namespace TalriLio.Application.Models
{
    /// <summary>
    /// The refresh token issued to a user.
    /// </summary>
    public class RefreshToken
    {
        public string Token { get; set; }
        public string Username { get; set; }
    }
}
