/*
 * Response access: content length, header lookup by name, Dispose, and reading the body as bytes,
 * a stream or a string.
 */
using System.IO;
using System.Threading.Tasks;

namespace Cyrodor.UI.Network {
    public interface IWebResponse {
        long ContentLength { get; }
        void Dispose();
        string HeaderValue(string headerName);
        Task<byte[]> ReadAsByteArrayAsync();
        Task<Stream> ReadAsStreamAsync();
        Task<string> ReadAsStringAsync();
    }
}
