namespace JSON.GTA.API.Contract.Interface
{
    /// <summary>
    /// Sends a client error report tagged with the client version.
    /// </summary>
    public interface IErrorRecord
    {
        bool Save(string version, string message);
    }
}
