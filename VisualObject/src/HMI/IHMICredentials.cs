namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The login of an HMI client at the controller; the password is stored encrypted.</summary>
    public interface IHMICredentials
    {
        string Username { get; set; }

        string Password { get; set; }
    }
}
