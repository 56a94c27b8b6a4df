namespace BiConfiguration.EndPointVars;

public static class EndPointVars
{
    /// <summary>
    /// The folder under the common application-data folder where the service keeps settings.ini.
    /// </summary>
    public const string KeyMakerFolder = "KeyMaker";

    public const string ProductVersion = "1.0.0";
}
