/*
 * Holds request settings in mutable properties; Timeout is a long and Synchronous is a flag.
 * GetResponse returns a Promise<IWebResponse, string>.
 */
using System;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Network {
    public interface IWebClient {
        string ContentType { get; set; }
        string CorrelationID { get; set; }
        byte[] DataToSend { get; set; }
        WebClientMethod Method { get; set; }
        bool Synchronous { get; set; }
        long Timeout { get; set; }
        Uri Uri { get; set; }

        Promise<IWebResponse, string> GetResponse();
    }
}
