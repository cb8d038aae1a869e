/*
 * Saving runs the page state through LosFormatter, turns its base64 text back into bytes, gzips
 * them and registers the base64 result as the hidden field; loading reads that posted field and
 * undoes each step in reverse.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Web.UI;

namespace ZoomLa.Common
{
    /// <summary>
    /// A page that keeps its view state gzip-compressed in the hidden field __VSTATE.
    /// </summary>
    public class CompressViewState : Page
    {
        protected override void SavePageStateToPersistenceMedium(object state)
        {
            StringWriter writer = new StringWriter();
            new LosFormatter().Serialize(writer, state);
            // Decoding first lets gzip compress the raw bytes rather than base64 text.
            byte[] bytes = Convert.FromBase64String(writer.ToString());
            MemoryStream output = new MemoryStream();
            using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress))
            {
                gzip.Write(bytes, 0, bytes.Length);
            }
            // ToArray comes after the using block because disposing the GZipStream writes its last
            // compressed block.
            ClientScript.RegisterHiddenField("__VSTATE", Convert.ToBase64String(output.ToArray()));
        }

        protected override object LoadPageStateFromPersistenceMedium()
        {
            string field = Request.Form["__VSTATE"];
            if (string.IsNullOrEmpty(field))
            {
                return null;
            }
            MemoryStream output = new MemoryStream();
            using (GZipStream gzip = new GZipStream(new MemoryStream(Convert.FromBase64String(field)), CompressionMode.Decompress))
            {
                gzip.CopyTo(output);
            }
            return new LosFormatter().Deserialize(Convert.ToBase64String(output.ToArray()));
        }
    }
}
