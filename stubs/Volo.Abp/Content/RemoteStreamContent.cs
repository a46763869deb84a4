// Stand-in for ABP's RemoteStreamContent: a file received as a stream.
namespace Volo.Abp.Content
{
    public class RemoteStreamContent : IRemoteStreamContent
    {
        private readonly Stream _stream;

        public RemoteStreamContent(Stream stream, string fileName, string contentType)
        {
            _stream = stream;
            FileName = fileName;
            ContentType = contentType;
        }

        public string FileName { get; }

        public string ContentType { get; }

        public Stream GetStream()
        {
            return _stream;
        }
    }
}
