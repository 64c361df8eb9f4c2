namespace Evdebex.UserData
{
    /// <summary>
    /// The base part of a user profile.
    /// </summary>
    public interface IProfileBase
    {
    }

    /// <summary>
    /// The league part of a user profile.
    /// </summary>
    public interface IProfileLeague
    {
    }

    /// <summary>
    /// The social part of a user profile.
    /// </summary>
    public interface IProfileSocial
    {
    }
}
