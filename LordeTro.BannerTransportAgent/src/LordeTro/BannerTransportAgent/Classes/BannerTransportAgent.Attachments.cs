/*
 * Adds a file already written to a temp folder under common application data to the message as a
 * new attachment, with a MIME type chosen from the attachment's extension. SaveMailAttachment
 * drives the flow and hands off to one of two helpers. If the new attachment has a MIME part,
 * SetAttachmentHeaders marks it inline and gives it a content description. Otherwise, for
 * TNEF-encoded messages, ReadTnefAttachments scans the TNEF stream for the attachment's position
 * and records it in a lookup the caller supplies. Errors are logged and not rethrown, so the
 * caller always gets a name string back.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Microsoft.Exchange.Data.Mime;
using Microsoft.Exchange.Data.Transport;
using Microsoft.Exchange.Data.Transport.Email;
using Microsoft.Exchange.Data.Transport.Routing;

using LordeTro.Shared.Infrastructure;
using LordeTro.Shared.Reporting;
using LordeTro.Shared.Common;
using Microsoft.Exchange.Data.ContentTypes.Tnef;

namespace LordeTro.BannerTransportAgent.Classes
{
    public sealed partial class BannerTransportAgent : RoutingAgent
    {
        /// <summary>
        /// Returns the name the attachment ended up under. For MIME attachments that is
        /// attachmentFileName plus contentIdSuffix. Otherwise it is the name passed to
        /// Attachments.Add. If an exception is thrown, it is whatever newFileName held at that
        /// moment.
        /// </summary>
        private string SaveMailAttachment(MailItem mailItem, string sourceFileName, string attachmentFileName, string contentIdSuffix, ref Dictionary<int, string> attachmentIndexLookup)
        {
            // Starts empty so that a failure before any name is built returns an empty string.
            string newFileName = string.Empty;
            try
            {
                LogManager.Application(Resource.BannerTransportAgent, mailItem.Message.MessageId, String.Concat(Resource.SourceFileLabel, sourceFileName, Resource.AttachmentFileLabel, attachmentFileName), EventSeverity.Information);

                string tempPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Resource.ProgramApplicationFolder);
                tempPath = Path.Combine(tempPath, Resource.TempFilesFolder);
                // sourceFileName must name a file that already exists in this folder, because it
                // is read whole further down.
                string tempFile = Path.Combine(tempPath, sourceFileName);

                // The extension keeps its leading dot and is lowercased so it can match the switch
                // cases below. A null extension becomes empty and falls through to the default
                // type.
                string fileType = (Path.GetExtension(attachmentFileName) ?? string.Empty).ToLower();

                EmailMessage emailMessage = mailItem.Message;
                // For TNEF messages the attachment gets a tagged name made of base name,
                // separator, tag and extension. For example, "report.pdf" becomes "report", then
                // the separator, then the tag, then ".pdf".
                if (emailMessage.TnefPart != null)
                {
                    string baseFileName = Path.GetFileNameWithoutExtension(attachmentFileName);
                    string fileTag = Path.GetFileNameWithoutExtension(sourceFileName);
                    // Source names shorter than the minimum tag length fall back to a fixed
                    // embedded tag, which keeps Substring from going out of range.
                    if (fileTag != null && fileTag.Length >= Resource.MinimumFileTagLength)
                        fileTag = fileTag.Substring(Resource.FileTagStart, Resource.FileTagLength).ToLower();
                    else
                        fileTag = Resource.EmbeddedFileTag;

                    newFileName = String.Concat(baseFileName, Resource.FileNameSeparator, fileTag, fileType);

                    LogManager.Application(Resource.BannerTransportAgent, mailItem.Message.MessageId, String.Concat("File Found - ", newFileName), EventSeverity.Information);
                }
                else
                {
                    newFileName = attachmentFileName;
                    LogManager.Application(Resource.BannerTransportAgent, mailItem.Message.MessageId, String.Concat("Could not find file - ", newFileName), EventSeverity.Information);
                }

                // Extensions that match no case keep this default type. ".html" and ".htm" share
                // the HTML type.
                string finalFileType = Resource.attachmentDefault;
                byte[] bytes;
                Attachment attachment;
                Stream stream;
                // Case labels must be compile-time constants, so these Resource members have to
                // stay const.
                switch (fileType)
                {
                    case Resource.PDF:
                        finalFileType = Resource.attachmentPdf;
                        break;
                    case Resource.HTML:
                    case Resource.HTM:
                        finalFileType = Resource.attachmentHtml;
                        break;
                    case Resource.XML:
                        finalFileType = Resource.attachmentXml;
                        break;
                    case Resource.TEXT:
                        finalFileType = Resource.attachmentText;
                        break;
                }

                // The whole temp file is loaded into memory. If the file is missing, this throws
                // before Attachments.Add, so no attachment is added and the error is only logged.
                bytes = File.ReadAllBytes(tempFile);
                attachment = emailMessage.Attachments.Add(newFileName, finalFileType);
                // The content is fully written and the stream closed before headers are set or the
                // TNEF lookup runs.
                stream = attachment.GetContentWriteStream();
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();
                stream.Dispose();

                // Only the MIME branch changes the returned name. The TNEF branch searches for the
                // tagged name built earlier and returns it unchanged.
                if (attachment.MimePart != null)
                {
                    newFileName = String.Concat(attachmentFileName, contentIdSuffix);
                    SetAttachmentHeaders(attachment, newFileName);
                }
                else if (emailMessage.TnefPart != null)
                {
                    // The lookup is keyed by the attachment's TNEF position, so the caller can map
                    // positions back to the tagged names.
                    ReadTnefAttachments(mailItem, newFileName, ref attachmentIndexLookup);
                }

                LogManager.Application(Resource.BannerTransportAgent, emailMessage.MessageId, String.Concat(Resource.AttachedText, newFileName), EventSeverity.Information);
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed here, so a partially built name can still be returned.
                LogManager.LogError(Resource.BannerTransportAgent, ex, String.Concat(Resource.SaveMailAttachmentError, mailItem.Message.MessageId, Resource.MethodErrorSuffix));
            }
            return newFileName;
        }


        /// <summary>
        /// Attach mime text headers to a mail item attachment.
        /// </summary>
        /// <param name="attachment">The mail item attachment that receives the headers</param>
        /// <param name="headerContent">Header value to be attached to targeted mail item.</param>
        private void SetAttachmentHeaders(Attachment attachment, string headerContent)
        {
            // Only the first Content-Disposition header is examined. An existing one is
            // overwritten rather than duplicated, so the attachment is always marked inline.
            Header dispositionHeader = attachment.MimePart.Headers.FindFirst(HeaderId.ContentDisposition);
            if (dispositionHeader == null)
            {
                // Create the new header.
                dispositionHeader = Header.Create(HeaderId.ContentDisposition);
                dispositionHeader.Value = Resource.InlineDisposition;
                attachment.MimePart.Headers.AppendChild(dispositionHeader);
            }
            else
            {
                dispositionHeader.Value = Resource.InlineDisposition;
            }

            Header descriptionHeader = attachment.MimePart.Headers.FindFirst(HeaderId.ContentDescription);
            if (descriptionHeader == null)
            {
                // Create the new header.
                descriptionHeader = Header.Create(HeaderId.ContentDescription);
                // headerContent, usually the attachment name plus the content-id suffix, is
                // wrapped in a fixed prefix and suffix.
                descriptionHeader.Value = string.Concat(Resource.HeaderContentPrefix, headerContent, Resource.HeaderContentSuffix);
                attachment.MimePart.Headers.AppendChild(descriptionHeader);
                // Returning here skips the overwrite below, since the value has just been set.
                return;
            }

            descriptionHeader.Value = string.Concat(Resource.HeaderContentPrefix, headerContent, Resource.HeaderContentSuffix);
        }

        /// <summary>
        /// Find the position of the named attachment in the TNEF part of the message.
        /// </summary>
        /// <param name="mailItem">The mail item that holds the message</param>
        /// <param name="newFileName">File name of the attachment to look for</param>
        /// <param name="attachmentIndexLookup">Receives the attachment position and its file name</param>
        private void ReadTnefAttachments(MailItem mailItem, string newFileName, ref Dictionary<int, string> attachmentIndexLookup)
        {
            EmailMessage emailMessage = mailItem.Message;
            MimePart tnefPart = emailMessage.TnefPart;
            if (tnefPart == null)
            {
                // Without a TNEF part there is nothing to scan, so the lookup is left untouched.
                LogManager.Application(Resource.ReadTnefAttachmentsMethod, mailItem.Message.MessageId, Resource.NoTnefPartText, EventSeverity.Information);
                return;
            }

            // Loose compliance lets the reader tolerate malformed TNEF. The reader is disposed in
            // the finally block whether or not the search succeeds.
            TnefReader tnefReader = new TnefReader(tnefPart.GetContentReadStream(), 0, TnefComplianceMode.Loose);
            int attachmentTally = 0;
            int attachmentIndex = 0;
            try
            {
                // Scanning stops as soon as a match sets attachmentIndex, or when the attributes
                // run out.
                while (attachmentIndex == 0 && tnefReader.ReadNextAttribute())
                {
                    LogManager.Application(Resource.ReadTnefAttachmentsMethod, emailMessage.MessageId, String.Concat("Body Element : ", tnefReader.AttributeTag), EventSeverity.Information);
                    if (tnefReader.AttributeLevel == TnefAttributeLevel.Attachment)
                    {
                        // Each AttachRenderData attribute raises the tally by BodySectionIndex, so
                        // the tally tracks how far the scan has got through the attachments.
                        if (tnefReader.AttributeTag == TnefAttributeTag.AttachRenderData)
                        {
                            attachmentTally = attachmentTally + Resource.BodySectionIndex;
                        }

                        // Attachment attributes are only examined once the tally has passed
                        // BodyTagIndex.
                        if (tnefReader.AttributeTag == TnefAttributeTag.Attachment && attachmentTally > Resource.BodyTagIndex)
                        {
                            while (tnefReader.PropertyReader.ReadNextProperty())
                            {
                                if (tnefReader.PropertyReader.PropertyTag.Id == TnefPropertyId.AttachLongFilename)
                                {
                                    string attachmentName = tnefReader.PropertyReader.ReadValueAsString();
                                    // The comparison ignores case because both names are
                                    // lowercased first.
                                    if (string.Equals(newFileName.ToLower(), attachmentName.ToLower()))
                                    {
                                        attachmentIndex = attachmentTally;
                                        LogManager.Application(Resource.ReadTnefAttachmentsMethod, emailMessage.MessageId, string.Concat(Resource.TnefAttachmentFoundText, attachmentName), EventSeverity.Information);

                                        if (attachmentIndexLookup != null)
                                        {
                                            // Dictionary.Add throws on a key that is already
                                            // present. That exception is caught below and logged,
                                            // and the entry is not added.
                                            attachmentIndexLookup.Add(attachmentIndex, newFileName);
                                        }
                                        // This break leaves the property loop. The outer loop then
                                        // ends because attachmentIndex is no longer zero.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // A zero index means no attachment with a matching long file name was found.
                if (attachmentIndex > 0)
                {
                    LogManager.Application(Resource.ReadTnefAttachmentsMethod, mailItem.Message.MessageId, string.Format(EmailDataConverter.TnefAttachmentPositionFormat, newFileName, attachmentIndex), EventSeverity.Information);
                }
                else
                {
                    LogManager.Application(Resource.ReadTnefAttachmentsMethod, mailItem.Message.MessageId, string.Concat(EmailDataConverter.TnefAttachmentNotFoundText, newFileName), EventSeverity.Information);
                }
            }
            catch (Exception ex)
            {
                // Read or lookup failures are logged and not rethrown, so the caller goes on as if
                // the search simply found nothing.
                LogManager.LogError(Resource.BannerTransportAgent, ex, string.Concat(Resource.ReadTnefAttachmentsError, mailItem.Message.MessageId, Resource.MethodErrorSuffix));
            }
            finally
            {
                tnefReader.Dispose();
            }
        }
    }
}
