// Stand-in for the SandBar toolbar library: the look of a toolbar (here the system's).
namespace TD.SandBar
{
    public class WhidbeyRenderer
    {
    }
}
