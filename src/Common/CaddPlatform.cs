namespace PELTELIN.CADD.Common
{
    /// <summary>
    /// The CADD platform a tool runs on.
    /// </summary>
    public enum CaddPlatform
    {
        C3D
    }
}
