/*
 * Checks an image file against banner limits and returns a localized message for the first failing
 * check, or an empty string when all checks pass. Validate runs three checks in order: file
 * extension, then file size, then pixel dimensions for the given position. It stops at the first
 * non-empty message, so the image is decoded only after its type and size have passed.
 */
namespace LordeTro.LandeZa.Models
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    using LordeTro.BannerTransportAgent.Common;
    using LordeTro.BannerTransportAgent.Common.Models.Configuration;

    /// <summary>Validates range of parameters of image resource.</summary>
    public sealed class ImageValidator
    {
        /// <summary>Validates size of image passed in file.</summary>
        private static string ValidateImageFileSize(string filename, int maxSizeInKilobytes)
        {
            // When the limit is at or below a value read from App.BlobDataReader, size is not
            // checked and the file passes, even if it does not exist.
            if (maxSizeInKilobytes <= App.BlobDataReader.ReadInt32(20))
            {
                return string.Empty;
            }

            if (File.Exists(filename))
            {
                FileInfo fileInfo = new FileInfo(filename);
                // The file passes only if its length is above one stored value and at most the
                // limit times another stored value; any other existing file gets the too-big
                // message.
                if (fileInfo.Length > App.BlobDataReader.ReadInt32(24))
                {
                    if (fileInfo.Length <= maxSizeInKilobytes * App.BlobDataReader.ReadInt32(28))
                    {
                        return string.Empty;
                    }
                }

                return string.Format(CultureInfo.CurrentUICulture, Resources.ValidationMessage_ImageFileTooBig, maxSizeInKilobytes);
            }

            return Resources.ValidationMessage_ImageFileMissing;
        }

        /// <summary>Validates type of image passed in file.</summary>
        private static string ValidateImageFileType(string filename)
        {
            // Path.GetExtension returns the extension with its leading dot, so these resource
            // values must be in that form and lowercase to match.
            string[] allowedFileExtensions = new[] { Resources.ValidationMessage_FileFormatJPG, Resources.ValidationMessage_FileFormatJPEG, Resources.ValidationMessage_FileFormatJPE, Resources.ValidationMessage_FileFormatJFIF, Resources.ValidationMessage_FileFormatPNG };

            if (filename != null)
            {
                string extension = Path.GetExtension(filename);
                if (extension != null)
                {
                    bool isAllowed = allowedFileExtensions.Contains(extension.ToLower(CultureInfo.CurrentUICulture));

                    if (isAllowed)
                    {
                        return string.Empty;
                    }
                }

                return Resources.ValidationMessage_ImageTypeInvalid;
            }

            // A null filename produces no type message here, and the size check then reports the
            // file as missing unless size checking is skipped.
            return string.Empty;
        }

        /// <summary>Validates range of sizes of image passed in file.</summary>
        private static string ValidateImageFileDimensions(string filename, AbsolutePosition position, IEnumerable<BannerDimensionsLimit> sizeDefinitions)
        {
            string result = string.Empty;

            if (sizeDefinitions == null)
            {
                return result;
            }

            // Only the first limit whose Position equals the requested one is used, and with no
            // match the dimensions are not checked.
            BannerDimensionsLimit sizeDefinition = sizeDefinitions.FirstOrDefault(x => x.Position == position);

            if (sizeDefinition == null)
            {
                return result;
            }

            Image image = Image.FromFile(filename);
            try
            {
                // Both bounds are inclusive, and the height and width messages are joined when
                // both fail, for example height 50 against 100–200 and width 300 against 100–250.
                if (image.Height > sizeDefinition.MaxHeight || image.Height < sizeDefinition.MinHeight)
                {
                    result = string.Format(CultureInfo.CurrentUICulture, Resources.ValidationMessage_ImageHeightMustBeInRange, sizeDefinition.MinHeight, sizeDefinition.MaxHeight);
                }

                if (image.Width > sizeDefinition.MaxWidth || image.Width < sizeDefinition.MinWidth)
                {
                    result += string.Format(CultureInfo.CurrentUICulture, Resources.ValidationMessage_ImageWidthMustBeInRange, sizeDefinition.MinWidth, sizeDefinition.MaxWidth);
                }
            }
            finally
            {
                // Disposing the image releases the file that Image.FromFile keeps open.
                if (image != null)
                {
                    image.Dispose();
                }
            }

            return result;
        }

        /// <summary>Validates parameters of image passed in file.</summary>
        internal static string Validate(string filename, AbsolutePosition position, BannerLimits limits)
        {
            string result = ValidateImageFileType(filename);

            if (!string.IsNullOrWhiteSpace(result))
            {
                return result;
            }

            // limits is dereferenced here, so callers must pass a non-null BannerLimits.
            result = ValidateImageFileSize(filename, limits.MaxFileSize);

            if (!string.IsNullOrWhiteSpace(result))
            {
                return result;
            }

            result = ValidateImageFileDimensions(filename, position, limits.DimensionsLimits);
            return result;
        }
    }
}
