/*
 * Holds one attached file: its name, a declared size, a media type and its raw bytes.
 */
using System;

namespace elbelia.data.entity.Invoice {
    public class AttachmentEntity : BaseEntity {
        public String FileName { get; set; }
        /// <summary>
        /// FileSize is a separate field, and nothing here keeps it equal to Content.Length.
        /// </summary>
        public Int32 FileSize { get; set; }
        public String MimeType { get; set; }
        public Byte[] Content { get; set; }

    }
}
