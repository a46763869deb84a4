// Stand-in for ABP's RemoteStreamContent: a file received as a stream.
namespace Volo.Abp.Content
{
    /// <summary>
    /// Unlike ABP's, this stub has no ContentLength and never disposes the stream.
    /// </summary>
    public class RemoteStreamContent(Stream stream, string fileName, string contentType) : IRemoteStreamContent
    {
        public string FileName { get; } = fileName;

        public string ContentType { get; } = contentType;

        public Stream GetStream()
        {
            return stream;
        }
    }
}
