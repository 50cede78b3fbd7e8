// Stand-in for the Facebook SNS plugin: prints the caption instead of posting.
public class FacebookSNS
{
    public static FacebookSNS Instance()
    {
        return new FacebookSNS();
    }

    public void PostScreenShot(string _caption)
    {
        System.Console.WriteLine("\nFacebook: " + _caption);
    }
}
