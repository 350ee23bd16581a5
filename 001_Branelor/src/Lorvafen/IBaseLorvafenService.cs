namespace Branelor.Lorvafen
{
    /// <summary>
    /// Marks a Lorvafen service, either a gRPC server implementation or a client wrapper.
    /// </summary>
    public interface IBaseLorvafenService
    {
    }
}
