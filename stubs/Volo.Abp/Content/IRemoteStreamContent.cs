// Stand-in for ABP's IRemoteStreamContent.
namespace Volo.Abp.Content
{
    /// <summary>
    /// ABP's interface also has a nullable ContentLength and is disposable; this one has neither.
    /// </summary>
    public interface IRemoteStreamContent
    {
        string FileName { get; }

        string ContentType { get; }

        Stream GetStream();
    }
}
