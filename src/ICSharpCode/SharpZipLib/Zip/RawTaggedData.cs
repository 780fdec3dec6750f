using System;

namespace ICSharpCode.SharpZipLib.Zip
{
    /// <summary>
    /// A tagged data holding the bytes
    /// </summary>
    public class RawTaggedData : ITaggedData
    {
        private short tag_;
        private byte[] data_;

        /// <summary>
        /// Initialise a new instance.
        /// </summary>
        /// <param name="tag">The tag of the data.</param>
        public RawTaggedData(short tag)
        {
            this.tag_ = tag;
        }

        ///<summary>
        /// Get/set the ID for this tagged data value.
        ///</summary>
        ///<remarks>
        /// In order to add new values to an <see cref="ExtraData"/> each must have a unique ID.
        /// </remarks>
        public short TagID
        {
            get { return this.tag_; }
            set { this.tag_ = value; }
        }

        /// <summary>
        /// Set the data from the raw values provided.
        /// </summary>
        /// <param name="data">The raw data to set.</param>
        /// <param name="offset">The index to start setting data at.</param>
        /// <param name="count">The number of bytes from the data to set.</param>
        public void SetData(byte[] data, int offset, int count)
        {
            if (data == null) {
                throw new ArgumentNullException("data");
            }

            // The bytes go into a new array of exactly count bytes, so later changes to the
            // caller's array do not reach it; a negative count or a range past the end of data
            // throws.
            this.data_ = new byte[count];
            Array.Copy(data, offset, this.data_, 0, count);
        }

        /// <summary>
        /// Get the raw data.
        /// </summary>
        /// <returns>
        /// Returns the raw tagged data.
        /// </returns>
        public byte[] GetData()
        {
            return this.data_;
        }

        /// <summary>
        /// Get /set the data.
        /// </summary>
        public byte[] Data
        {
            get { return this.data_; }
            // The setter and GetData share the array by reference, with no copy; data_ stays null
            // until set.
            set { this.data_ = value; }
        }
    }
}
