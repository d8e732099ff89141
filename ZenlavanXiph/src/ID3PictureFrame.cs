/*
 * Holds a picture's role, a description and a WPF bitmap, and turns them into the body of a FLAC
 * PICTURE block. The properties only store and return the fields. ToArray encodes the bitmap again
 * and writes each number as four big-endian bytes, putting the length before each string and
 * before the picture.
 */
using System.IO;
using System.Text;
using System.Windows.Media.Imaging;

namespace Zenlavan.Xiph
{
    /// <summary>
    /// A picture with its ID3v2 picture type and a description, as FLAC's PICTURE block holds it.
    /// </summary>
    public class ID3PictureFrame
    {
        private ID3PictureType pictureType;
        private string description;
        private BitmapFrame bitmap;

        public ID3PictureFrame(ID3PictureType pictureType, string description, BitmapFrame picture)
        {
            this.pictureType = pictureType;
            this.description = description;
            bitmap = picture;
        }

        public ID3PictureType PictureType
        {
            get
            {
                return pictureType;
            }
            set
            {
                pictureType = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public BitmapFrame Picture
        {
            get
            {
                return bitmap;
            }
            set
            {
                bitmap = value;
            }
        }

        /// <summary>
        /// The body of a FLAC PICTURE block: the type, the MIME type and the description, the
        /// picture's size, colour depth and palette size, then the picture in its own format.
        /// </summary>
        public byte[] ToArray()
        {
            // The picture is encoded again in the container format it was decoded from, so the
            // bitmap must have a decoder.
            BitmapCodecInfo codecInfo = bitmap.Decoder.CodecInfo;
            BitmapEncoder encoder = BitmapEncoder.Create(codecInfo.ContainerFormat);
            encoder.Frames.Add(bitmap);
            using (MemoryStream picture = new MemoryStream())
            using (MemoryStream stream = new MemoryStream())
            {
                encoder.Save(picture);
                // The codec may list several MIME types separated by commas, and only the first is
                // written.
                byte[] mimeType = Encoding.ASCII.GetBytes(codecInfo.MimeTypes.Split(',')[0]);
                // A null description is written as zero-length text.
                byte[] text = Encoding.UTF8.GetBytes(description ?? string.Empty);
                // A bitmap without a palette reports 0 colours.
                int colours = bitmap.Palette == null ? 0 : bitmap.Palette.Colors.Count;
                // The order of this list is the block's field order.
                foreach (byte[] field in new[]
                {
                    ((int)pictureType).ToBigEndian(), mimeType.Length.ToBigEndian(), mimeType,
                    text.Length.ToBigEndian(), text, bitmap.PixelWidth.ToBigEndian(), bitmap.PixelHeight.ToBigEndian(),
                    bitmap.Format.BitsPerPixel.ToBigEndian(), colours.ToBigEndian(), ((int)picture.Length).ToBigEndian(), picture.ToArray()
                })
                {
                    stream.Write(field, 0, field.Length);
                }
                // Only the block body is returned, without the 4-byte metadata block header.
                return stream.ToArray();
            }
        }
    }
}
