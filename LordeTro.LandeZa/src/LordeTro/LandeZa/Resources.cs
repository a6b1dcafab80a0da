namespace LordeTro.LandeZa
{
    /// <summary>
    /// The image validation's texts and the image file extensions it allows.
    /// </summary>
    internal static class Resources
    {
        internal const string ValidationMessage_FileFormatJPG = ".jpg";
        internal const string ValidationMessage_FileFormatJPEG = ".jpeg";
        internal const string ValidationMessage_FileFormatJPE = ".jpe";
        internal const string ValidationMessage_FileFormatJFIF = ".jfif";
        internal const string ValidationMessage_FileFormatPNG = ".png";
        internal const string ValidationMessage_ImageTypeInvalid = "The image must be a JPEG or PNG file.";
        internal const string ValidationMessage_ImageFileMissing = "The image file is missing.";
        internal const string ValidationMessage_ImageFileTooBig = "The image file must not be larger than {0} KB.";
        internal const string ValidationMessage_ImageHeightMustBeInRange = "The image height must be between {0} and {1} pixels. ";
        internal const string ValidationMessage_ImageWidthMustBeInRange = "The image width must be between {0} and {1} pixels.";
    }
}
