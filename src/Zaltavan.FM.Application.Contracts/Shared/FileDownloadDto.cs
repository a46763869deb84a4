/*
 * Carries a whole file in memory: name, type and content bytes.
 */
namespace Zaltavan.FM.Shared
{
    public class FileDownloadDto
    {
        public string FileName { get; set; }

        public string FileType { get; set; }

        public byte[] FileBytes { get; set; }
    }
}
